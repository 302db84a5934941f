using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Outlook_Reporter.BAL
{
    /// <summary>
    /// Fills a PieChartControl from a Hashtable of counts. Slices follow the table's enumeration
    /// order, and colors, displacements, texts and tooltips are matched to them by position.
    /// </summary>
    class DrawPieChart
    {
        #region Variables Declarations
        private Hashtable f_hashTable;
        private System.Drawing.PieChart.PieChartControl f_PiachartControl;
       
        private ArrayList f_ArrayList;
        #endregion

        public DrawPieChart()
        {
            f_ArrayList = new ArrayList();
        }

        public void DrawPie(Hashtable p_hashTable, System.Drawing.PieChart.PieChartControl p_piaControl)
        {
            // These seven are appended on every DrawPie call. The list grows by seven each time,
            // while indices 0 to 6 keep the same colors.
            f_ArrayList.Add(Color.Red);           f_ArrayList.Add(Color.Yellow);            f_ArrayList.Add(Color.Pink);          f_ArrayList.Add(Color.DarkMagenta);          f_ArrayList.Add(Color.Green);            f_ArrayList.Add(Color.LightBlue);            f_ArrayList.Add(Color.Black);

            try
            {
                // Both fields must be set before InitializeChart, since every array getter below
                // reads f_hashTable.
                f_PiachartControl = p_piaControl;
                f_hashTable = p_hashTable;

                // Code added for filling list box on Pie Chart
                FillEdgeColorTypeListBox();
                // Code for initializing Pie Chart
                InitializeChart();

            }
            catch (Exception ex)
            {

                // A failure while building the chart, such as the cast limit noted below, is
                // logged here. Any arrays already assigned stay on the control.
                Common.ExceptionLogger.LogError(CmD6QmcsgiPn76lhP6.LSH1IvEDia2sKbWgPr.ySdEOnZ47(34782), CmD6QmcsgiPn76lhP6.LSH1IvEDia2sKbWgPr.ySdEOnZ47(34814), ex);
            }
        }

        // Code added for filling list box on Pie Chart
        private void FillEdgeColorTypeListBox()
        {
            Enum.GetNames(typeof(System.Drawing.PieChart.EdgeColorType));
        }

        /// <summary>
        /// The array of colors for the slices of the pies. It is generated from f_hashTable.
        /// </summary>

        //Generates colors for the Pie Chart
        private System.Drawing.Color[] Colors
        {
            get
            {
                ArrayList colors = new ArrayList();

                // Slice i takes color i. Past the seven colors they repeat in the same order.
                for (int i = 0; i < f_hashTable.Count; i++)
                {
                    // Alpha 122 of 255 makes each slice about 48% opaque (122 / 255 ≈ 0.48).
                    colors.Add(System.Drawing.Color.FromArgb(122, (System.Drawing.Color)f_ArrayList[i % f_ArrayList.Count]));
                }

                return (Color[])colors.ToArray(typeof(Color));
            }
        }

        /// <summary>
        /// The values that will be shown on the pies. It is generated from f_hashTable.
        /// </summary>
        private decimal[] Values
        {
            get
            {
                ArrayList allValues = new ArrayList();

                long value;
                // Hashtable order does not follow the keys. Which key gets which color depends on
                // this enumeration, the same order the Texts getter uses.
                foreach (DictionaryEntry item in f_hashTable)
                {
                    // Parsing via ToString accepts any integer-valued box, but the cast below does
                    // not.
                    value = Int64.Parse(item.Value.ToString());
                    if (value != 0)
                    {
                        // Unboxing needs the value boxed as long. A boxed int passes the parse
                        // above but throws InvalidCastException here.
                        long l = (long)item.Value;
                        allValues.Add((decimal)l);
                    }
                    else
                        //for one folder to draw the Pie Chart
                        allValues.Add((decimal)0);
                }

                return (decimal[])allValues.ToArray(typeof(decimal));
            }
        }

        /// <summary>
        /// The ToolTips associated with each slice.
        /// </summary>
        private string[] ToolTips
        {
            get
            {
                ArrayList toolTips = new ArrayList();

                for (int i = 0; i < f_hashTable.Count; i++)
                {
                    toolTips.Add("");
                }
                
                return (string[])toolTips.ToArray(typeof(string));
            }
        }

        /// <summary>
        /// The pie displacements. It is generated from the f_hashTable.
        /// </summary>
        private float[] Displacements
        {
            get
            {
                ArrayList displacements = new ArrayList();

                for (int i = 0; i < f_hashTable.Count; i++)
                {
                    // Every slice is pushed out by the same 0.05, whatever its value.
                    displacements.Add(0.05f);
                }

                return (float[])displacements.ToArray(typeof(float));
            }
        }

        /// <summary>
        /// The text associated with the contents of the slices. It is generated from f_hashTable.
        /// </summary>
        private string[] Texts
        {
            get
            {
                ArrayList texts = new ArrayList();

                foreach (DictionaryEntry item in f_hashTable)
                {
                    texts.Add("");
                }

                return (string[])texts.ToArray(typeof(string));
            }
        }

        //Initializes Pie Chart
        private void InitializeChart()
        {
                // Each array set here has one entry per hashtable entry, so all lengths match the
                // Values array.
                SetValues();
                SetPieDisplacements();
                SetColors();
                SetTexts();
                SetToolTips();
                f_PiachartControl.LeftMargin = 10;
                f_PiachartControl.RightMargin = 10;
                f_PiachartControl.TopMargin = 10;
                f_PiachartControl.BottomMargin = 10;
                f_PiachartControl.FitChart = true;
                f_PiachartControl.SliceRelativeHeight = 0.15F;
                // The angle, in degrees, at which the first slice starts.
                f_PiachartControl.InitialAngle = -30F;
                f_PiachartControl.EdgeLineWidth = 1;
                f_PiachartControl.EdgeColorType = System.Drawing.PieChart.EdgeColorType.DarkerThanSurface;
            
        }

        //Sets all the values that are to be shown on the pie chart
        private void SetValues()
        {
            f_PiachartControl.Values = Values;

        }

        /// <summary>
        /// Sets the pie displacements. In this implementation, the displacements don't correspond
        /// to the values the pies rapresent.
        /// </summary>
        private void SetPieDisplacements()
        {
            f_PiachartControl.SliceRelativeDisplacements = Displacements;

        }

        /// <summary>
        /// Sets the colors of the slices.
        /// </summary>
        private void SetColors()
        {
            f_PiachartControl.Colors = Colors;


        }

        /// <summary>
        /// Sets the texts inside of the pies.
        /// </summary>
        private void SetTexts()
        {
            f_PiachartControl.Texts = Texts;


        }

        /// <summary>
        /// Sets the ToolTips for the slices.
        /// </summary>
        private void SetToolTips()
        {
            f_PiachartControl.ToolTips = ToolTips;

        }
    }
}
