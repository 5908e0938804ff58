using System.Collections.Generic;
using System.Data;
using System.Drawing;
using ZedGraph;

namespace SpectrumViewerSpace
{
    /// <summary>
    /// Holds the points, colour and captions that ChartViewerForm draws from.
    /// </summary>
    public class SpectrumData
    {
       
        public Color ChartColor { get; set; }

        /// <summary>
        /// Таблица, хранящая спектральные данные Y
        /// </summary>      
        public DataTable SpectrumXY { get; set; }

        /// <summary>
        /// Таблица, хранящая спектральные данные содержимого небного атласа
        /// </summary>
        public DataTable SpectrumParams { get; set; }

        /// <summary>
        /// Название файла, в котором хранятся данные
        /// </summary>
        public string SpectrumFileName { get; set; }

        /// <summary>
        /// Точки для графика
        /// </summary>
        public PointPairList GraphList { get; set; }
   
        /// <summary>
        /// Словарь, хранящий описие отображаемых на графике данных
        /// </summary>
        public Dictionary<int, Description> DescriptionDictionary { get; set; }

        /// <summary>
        /// Only the point list and the dictionary are created here. The tables and file name stay
        /// null, and ChartColor stays Color.Empty until set.
        /// </summary>
        public SpectrumData()       
        {
            this.GraphList = new PointPairList();
            this.DescriptionDictionary = new Dictionary<int, Description>();
        }
    }
}
