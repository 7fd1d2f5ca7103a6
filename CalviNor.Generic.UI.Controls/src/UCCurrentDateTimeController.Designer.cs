#pragma warning disable 1591

namespace CalviNor.Generic.UI.Controls
{
  partial class UCCurrentDateTimeController
  {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonForward;
    private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonBackward;
    private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonResetDisplayOffSet;
    private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelCurrentDateTime;
    private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelDisplayTime;
    private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
    private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
    private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
    private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton1;
  }
}


#pragma warning restore 1591
