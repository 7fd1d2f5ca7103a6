/*
 * Carries the drawable business object passed to a selection event, fixed at construction and
 * read-only for handlers thereafter.
 */
using System;
using CalviNor.Generic.Interfaces;

namespace CalviNor.GIS.UI
{
    public class EntitySelectedEventArgs : EventArgs
    {
        private IDrawableBusinessObject businessObject = null;
        public IDrawableBusinessObject BusinessObject { get { return businessObject; } }

        public EntitySelectedEventArgs(IDrawableBusinessObject businessObject)
        {
            this.businessObject = businessObject;
        }
    }
}
