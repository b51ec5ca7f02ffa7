/*
 * A row holder with two strings and a double, all auto-properties with no behaviour.
 */
using System.Windows.Forms;


namespace mokuai_out
{
    public class 数据列表框_导出_行类
    {

        public string nr
        {
            get;
            set;
        }
        public string mark
        {
            get;
            set;
        }
        /// <summary>
        /// Being a double, fractional ordering values can be stored.
        /// </summary>
        public double paixu
        {
            get;
            set;
        }
    }
}
