using System;
using System.Drawing;

namespace CalviNor.Shared.Domain
{
    /// <summary>
    /// Persistent class for the Corine Land Cover Classes
    /// </summary>
    public class LandCoverClass
    {
        /// <summary>
        /// This identifier is kept apart from CorineCode and is not checked against it.
        /// </summary>
        private int externalID;
        private string corineCode;
        private string label1;
        private string label2;
        private string label3;
        /// <summary>
        /// Stored as text in RRGGBB form; nothing in this class parses or validates it.
        /// </summary>
        private string rGB;
        /// <summary>
        /// Manning roughness coefficient for this class; no range is checked.
        /// </summary>
        private double manning;
        /// <summary>
        /// No range check is made, although a fraction would normally lie between 0 and 1.
        /// </summary>
        private double impermeableFraction;


        /// <summary>
        /// External ID
        /// </summary>
        public virtual int ExternalID
        {
            get { return externalID; }
            set { externalID = value; }
        }

        /// <summary>
        /// Corine Code
        /// </summary>
        public virtual string CorineCode
        {
            get { return corineCode; }
            set { corineCode = value; }
        }

        /// <summary>
        /// Level 1 Label
        /// </summary>
        public virtual string Label1
        {
            get { return label1; }
            set { label1 = value; }
        }

        /// <summary>
        /// Level 2 Label
        /// </summary>
        public virtual string Label2
        {
            get { return label2; }
            set { label2 = value; }
        }

        /// <summary>
        /// Level 3 Label
        /// </summary>
        public virtual string Label3
        {
            get { return label3; }
            set { label3 = value; }
        }

        /// <summary>
        /// Color (String Format RRGGBB)
        /// </summary>
        public virtual string RGB
        {
            get { return rGB; }
            set { rGB = value; }
        }

        /// <summary>
        /// Manning COefficient
        /// </summary>
        public virtual double Manning
        {
            get { return manning; }
            set { manning = value; }
        }

        /// <summary>
        /// Impermeable Fraction
        /// </summary>
        public virtual double ImpermeableFraction
        {
            get { return impermeableFraction; }
            set { impermeableFraction = value; }
        }

        /// <summary>
        /// Empty CTOR
        /// </summary>
        public LandCoverClass() { }

        /// <summary>
        /// CTOR
        /// </summary>
        /// <param name="externalID"></param>
        /// <param name="code"></param>
        /// <param name="label1"></param>
        /// <param name="label2"></param>
        /// <param name="label3"></param>
        /// <param name="rgb"></param>
        /// <param name="manning"></param>
        /// <param name="impermeableFraction"></param>
        public LandCoverClass(int externalID, string code, string label1, string label2, string label3, string rgb, double manning, double impermeableFraction)
            : this()
        {
            // Values go through the virtual properties, so any override of them in a subclass runs
            // during construction.
            this.ExternalID = externalID;
            this.CorineCode = code;
            // Label1 to Label3 hold the class name at levels 1, 2 and 3; they are stored as given.
            this.Label1 = label1;
            this.Label2 = label2;
            this.Label3 = label3;
            this.RGB = rgb;
            this.Manning = manning;
            this.ImpermeableFraction = impermeableFraction;
        }
    }
}
