/*
 * Connects a form to the native OMR library. Loading the form opens a session, and closing the
 * form releases it. The button loads one TIFF, measures four fixed rectangles in it and shows one
 * verdict per rectangle. For each rectangle it calls OMR_Recognize, then reads the mark density
 * and mark size percentages and compares them with thresholds.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using OMRDemo;

namespace WindowsFormsApplication1
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Holds the session handle from OMR_Init; it stays 0 until Form1_Load runs and is then
        /// passed to every later call.
        /// </summary>
        int OMRSession;

        public Form1()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            int h;
            double d = 0;
            double sd = 0;
            string buffer="";

            // The relative path resolves against the process's current directory, and a return
            // value of 0 is treated as a failed load.
            h=OMRDemo.OMRDemo.OMR_LoadImage(OMRSession, ".\\omrtest.tif");
            if (h!=0)
            {
                // Uses Left 42, Top 102, Right 65, Bottom 126, a box 23 wide and 24 high; each
                // later box moves Left and Right 100 further along.
                OMRDemo.OMRDemo.OMR_Recognize(OMRSession, h,  42,  102,  65,  126);
                OMRDemo.OMRDemo.OMR_GetMarkDensityPercent(OMRSession, ref d);
                OMRDemo.OMRDemo.OMR_GetMarkSizePercent(OMRSession, ref sd);
                // If both measures are at or above their thresholds the box is CHECKED, and if
                // both are below it is UNCHECKED; a split such as d=12, sd=30 falls through to
                // Unknown.
                if (d >= 10 & sd >= 40)
                    buffer += "#1 CHECKED ";
                else
                if (d < 10 & sd < 40)
                    buffer += "#1 UNCHECKED ";
                else
                    buffer += "#1 Unknown ";
                // Appends the raw values after the verdict, formatted with the current culture,
                // for example "(12.5/40)".
                buffer += "(" + d + "/" + sd + ")";
                buffer += Environment.NewLine;

                OMRDemo.OMRDemo.OMR_Recognize(OMRSession, h, 142, 102, 165, 126);
                OMRDemo.OMRDemo.OMR_GetMarkDensityPercent(OMRSession, ref d);
                OMRDemo.OMRDemo.OMR_GetMarkSizePercent(OMRSession, ref sd);
                if (d >= 10 & sd >= 40)
                    buffer += "#2 CHECKED ";
                else
                if (d < 10 & sd < 40)
                    buffer += "#2 UNCHECKED ";
                else
                    buffer += "#2 Unknown ";
                buffer += "(" + d + "/" + sd + ")";
                buffer += Environment.NewLine;

                OMRDemo.OMRDemo.OMR_Recognize(OMRSession, h,242,  102,  265,  126);
                OMRDemo.OMRDemo.OMR_GetMarkDensityPercent(OMRSession, ref d);
                OMRDemo.OMRDemo.OMR_GetMarkSizePercent(OMRSession, ref sd);
                if (d >= 10 & sd >= 40)
                    buffer += "#3 CHECKED ";
                else
                if (d < 10 & sd < 40)
                    buffer += "#3 UNCHECKED ";
                else
                    buffer += "#3 Unknown ";
                buffer += "(" + d + "/" + sd + ")";
                buffer += Environment.NewLine;

                OMRDemo.OMRDemo.OMR_Recognize(OMRSession, h, 342,  102,  365,  126);
                OMRDemo.OMRDemo.OMR_GetMarkDensityPercent(OMRSession, ref d);
                OMRDemo.OMRDemo.OMR_GetMarkSizePercent(OMRSession, ref sd);
                // The fourth box needs a density of 15 instead of 10, so d=12, sd=50 is Unknown
                // here but would be CHECKED for the first three boxes.
                if (d >= 15 & sd >= 40)
                    buffer += "#4 CHECKED ";
                else
                if (d < 15 & sd < 40)
                    buffer += "#4 UNCHECKED ";
                else
                    buffer += "#4 Unknown ";
                buffer += "(" + d + "/" + sd + ")";

                textBox1.Text=buffer;

                // Frees the image handle only after all four boxes have been read; the failure
                // branch never received a handle, so it has nothing to free.
                OMRDemo.OMRDemo.OMR_FreeImage(OMRSession, h);
            }
            else
            {
                MessageBox.Show("Image not loaded !");
            }
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            OMRSession=OMRDemo.OMRDemo.OMR_Init("demo", "demo");
        }

        private void Form1_closing(object sender, FormClosingEventArgs e)
        {
            // Ends the session opened in Form1_Load, using the same stored handle.
            OMRDemo.OMRDemo.OMR_Done(OMRSession);
        }
    }
}
