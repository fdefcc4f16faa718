/*
 * Lists the directions in which a form zooms: horizontal, vertical, both or none.
 */
using System;
using System.Windows.Forms;

namespace ConsoleApplication1
{
    [Serializable]
     public enum FormZoomMode
    {
        Horizontal, 
        Vertical,   
        None, 
        Both

    }
}
