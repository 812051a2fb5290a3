/*
 * Plain holder for a window's location, width, height and maximized state.
 */
using System.Xml.Serialization;
using System.Windows;
using System.Drawing;

namespace LorsaTra.Module.Config
{
    public class FormPostion
    {
        public Point frmLocation;
        public int width;
        public int height;
        public bool isMaxForm;
    }
}
