using System;
using System.Drawing;
using System.Windows.Forms;

namespace VelmeVio
{
    /// <summary>
    /// The main window: the mailbox tree of the open database, its tables, the log, and the
    /// buttons that open, dump and export it.
    /// </summary>
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
            // libesedb gives the tree's nodes image indexes 0 to 13; the images are blank.
            for (int i = 0; i < 14; i++)
            {
                imageList1.Images.Add(new Bitmap(16, 16));
            }
        }
    }
}
