/*
 * Plain data holders with no behavior: a product record, a color applied to a range given by Index
 * and Len, and a Display/Value pair.
 */
using System;
using DevExpress.XtraGrid.Columns;
using System.Drawing;

namespace ZalviLia
{
    class CustomProduct
    {
        public string ProductID;
        public string ProductName;
        public string ExchangeID;
    }

    class RangeColor
    {
        public int Index;
        public int Len;
        public Color _Color;
    }

    class CustomCombSource
    {
        string display;
        public string Display
        {
            get { return display; }
            set { display = value; }
        }
        object value;
        public object Value
        {
            get { return this.value; }
            // Here the field must be written as this.value, because the bare name value means the
            // setter's incoming parameter.
            set { this.value = value; }
        }
    }
}
