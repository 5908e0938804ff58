using System;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;

namespace SpectrumViewerSpace
{
    public partial class ChartViewerForm : UserControl
    {

        /// <summary>
        /// Stays null until a caller assigns SpectrumData; DrawChart and the colour menu item both
        /// read it.
        /// </summary>
        private SpectrumData spectrumData;

        public SpectrumData SpectrumData
        {
            get { return spectrumData; }
            set { spectrumData = value;  }
        }

        public ChartViewerForm()
        {           
            InitializeComponent();
        }

        /// <summary>
        /// Определение общих свойств графика (заголовки)
        /// </summary>
        private void zedGraphControl_Load(object sender, EventArgs e)
        {                       
            GraphPane pane = zedGraphControl.GraphPane;
            // Empty titles leave the pane with no captions.
            pane.XAxis.Title.Text = "";
            pane.YAxis.Title.Text = "";
            pane.Title.Text = "";

        }

        /// <summary>
        /// Обработчик нажатия на кнопку Change colour
        /// </summary>
        private void changeColor_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Событие, срабатывающее при нажатии на кнопку выбора 
        /// </summary>
        private void choiceButton_Click(object sender, EventArgs e)
        {
           
        }
    
        /// <summary>
        /// Событие, возникающее при клике на ZedGraph контроле 
        /// </summary>
        private void zedGraphControl_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Добавление пункта Change colour в контекстное меню графика, срабатывает при работе с ПКМ
        /// </summary>
        private void zedGraphControl_ContextMenuBuilder(ZedGraphControl sender, ContextMenuStrip menuStrip, Point mousePt, ZedGraphControl.ContextMenuObjectState objState)
        {
            ToolStripMenuItem menuItemColorChange = new ToolStripMenuItem();
            menuItemColorChange.Name = "Color Change";
            menuItemColorChange.Tag = "Color Change";

            menuItemColorChange.Text = "Change colour";
            menuItemColorChange.Click += new EventHandler(itemChange_Click);

            // Index 2 puts the item after the first two default entries, so the menu must already
            // hold at least two items or Insert throws. The builder runs each time the menu opens,
            // so a fresh item is made every time.
            menuStrip.Items.Insert(2, menuItemColorChange);
        }

        /// <summary>
        /// Событие, срабатывающее при выборе пункта Change colour с контекстного меню
        /// </summary>
        private void itemChange_Click(object sender, EventArgs e)
        {
            ColorDialog dialog = new ColorDialog();

            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Storing the colour in SpectrumData keeps it for later redraws. This line throws
                // if SpectrumData was never assigned.
                this.SpectrumData.ChartColor = dialog.Color;
                DrawChart();
            }
        }

        /// <summary>
        /// Отображение спектра
        /// </summary>
        public void DrawChart()
        {
            GraphPane pane = zedGraphControl.GraphPane;
            // Clearing first makes each call replace the curve instead of adding another one.
            pane.CurveList.Clear();
            pane.XAxis.Title.Text = "";
            pane.YAxis.Title.Text = "";
            pane.Title.Text = "";            
            pane.AddCurve("", SpectrumData.GraphList, SpectrumData.ChartColor, SymbolType.None);
            // AxisChange rescales the axes to the new points, and Invalidate then asks for a
            // repaint.
            this.zedGraphControl.AxisChange();
            this.zedGraphControl.Invalidate();
        }

        private void ChartViewerForm_Load(object sender, EventArgs e)
        {
            // Under Mono the chart control raises no Load event of its own.
            zedGraphControl_Load(sender, e);
        }

    }
}
