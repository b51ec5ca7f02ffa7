/*
 * Holds four unrelated values behind plain get/set properties: a DateTime, a string, a double and
 * an int. Nothing validates them or links them to each other.
 */
using System;


namespace mokuai_out
{
    /// <summary>
    /// 时:分:秒,2019-5-21 23:50:32
    /// </summary>
    public class leinz闹钟_类
    {
        /// <summary>
        /// 闹钟引发时间
        /// </summary>
        private DateTime 闹钟时间;

        public DateTime nzsj闹钟时间
        {
            get { return 闹钟时间; }
            set { 闹钟时间 = value; }
        }



        /// <summary>
        /// //2019-5-21 23:58:31
        /// </summary>
        private string 提示内容;

        public string tsnr提示内容
        {
            get { return 提示内容; }
            set { 提示内容 = value; }
        }



        private double 分钟数;

        //2019-5-21 23:58:42

        public double fzs分钟数
        {
            get { return 分钟数; }
            set { 分钟数 = value; }
        }
        /// <summary>
        /// This one is an auto-property with no named backing field, unlike the other three.
        /// </summary>
        public int syms剩余秒数
        {
            get;
            set;
        }

    }

}
