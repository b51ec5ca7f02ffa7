/*
 * Plain row classes whose property names match table columns, so DataSetToList can fill them by
 * name. Inherited public properties are matched too, which lets one row fill both a subclass and
 * its base. Two classes override ToString to choose the text a ListView item shows. hlcjcd1's
 * isfolder property is what bdsj1 reads when it uses its default flag-column name.
 */
using System;
using System.Windows.Forms;


namespace mokuai_out
{
    /// <summary>
    /// 表名 fuxi_biao2对应数据库
    /// </summary>
    public class fuxi_biao2对应数据库
    {

        /// <summary>
        /// 主键
        /// </summary>
        private long _id;

        private long _fuid;

        /// <summary>
        /// When filled by DataSetToList, this value is parsed from the cell's text rather than
        /// assigned directly.
        /// </summary>
        private DateTime _fuxi_time;
        private int _fuxi_cishu;

        public long id
        {
            get { return this._id; }
            set { this._id = value; }
        }   /// <summary>
            /// 父id,对应数据源是：超级菜单表里的id
            /// </summary>
        public long fuid
        {
            get { return this._fuid; }
            set { this._fuid = value; }
        }
        public DateTime fuxi_time
        {
            get { return this._fuxi_time; }
            set { this._fuxi_time = value; }
        }
        /// <summary>
        /// DataSetToList assigns non-DateTime cells as they are, so this column must arrive as an
        /// Int32.
        /// </summary>
        public int fuxi_cishu
        {
            get { return this._fuxi_cishu; }
            set { this._fuxi_cishu = value; }
        }

    }

    /// <summary>
    /// Adds content and timing fields to the four base properties. It has no ToString override, so
    /// a ListView shows the type's full name for it.
    /// </summary>
    public class fuxi_biao1全 : fuxi_biao2对应数据库
    {
        private string _nr2;
        private string _mark;
        private short _haspic;
        private short _hasredfont;


        /// <summary>
        /// 本题费时
        /// </summary>
        public double btfs本题费时
        {
            // An auto-property, unlike the fields with named backing storage above.
            get; set;
        }
        /// <summary>
        /// 2019-7-6 12:12:09 序号
        /// </summary>
        public int xh序号
        {
            get; set;
        }

        public string nr2
        {
            get { return this._nr2; }
            set { this._nr2 = value; }
        }
        public string mark
        {
            get { return this._mark; }
            set { this._mark = value; }
        }
        public short haspic
        {
            get { return this._haspic; }
            set { this._haspic = value; }
        }
        public short hasredfont
        {
            get { return this._hasredfont; }
            set { this._hasredfont = value; }
        }



        /// <summary>
        /// This is an auto-property, separate from nr2, which has its own backing field.
        /// </summary>
        public string nr
        {
            get; set;
        }
    }


    /// <summary>
    /// 表名 超级菜单
    /// </summary>
    public class hlcjcd1超级菜单_行类
    {

        /// <summary>
        /// 主键
        /// </summary>
        private long _id;
        private string _lei;
        private long _fuid;
        private double _paixu;
        private short _moshi;
        /// <summary>
        /// Read by bdsj1 through its default "isfolder" name. The short is parsed back to an int,
        /// and 1, 9 or 10 marks a folder row.
        /// </summary>
        private short _isfolder;
        private short _isfilefolder;
        private string _pinyin;
        private short _iscy;
        private int _paixu_cy;
        private int _cishu;
        private string _url;

        public long id
        {
            get { return this._id; }
            set { this._id = value; }
        }
        public string lei
        {
            get { return this._lei; }
            set { this._lei = value; }
        }
        public long fuid
        {
            get { return this._fuid; }
            set { this._fuid = value; }
        }
        public double paixu
        {
            get { return this._paixu; }
            set { this._paixu = value; }
        }
        public short moshi
        {
            get { return this._moshi; }
            set { this._moshi = value; }
        }
        public short isfolder
        {
            get { return this._isfolder; }
            set { this._isfolder = value; }
        }
        public short isfilefolder
        {
            get { return this._isfilefolder; }
            set { this._isfilefolder = value; }
        }
        public string pinyin
        {
            get { return this._pinyin; }
            set { this._pinyin = value; }
        }
        public short iscy
        {
            get { return this._iscy; }
            set { this._iscy = value; }
        }
        public int paixu_cy
        {
            get { return this._paixu_cy; }
            set { this._paixu_cy = value; }
        }
        public int cishu
        {
            get { return this._cishu; }
            set { this._cishu = value; }
        }
        public string url
        {
            get { return this._url; }
            set { this._url = value; }
        }
        /// <summary>
        /// The list-item text comes from lei.
        /// </summary>
        public override string ToString()
        {
            return lei;
        }
    }

    /// <summary>
    /// 表名 数据表格
    /// </summary>
    public class hlsjbg数据表格_行类
    {

        /// <summary>
        /// 主键
        /// </summary>
        private long _id;
        private long _baba_id;
        private string _hotkeytxt;
        private string _nr2;
        private string _nr;
        private short _keynum;
        private short _ckeynum;
        private string _mark;
        private double _paixu;
        private short _haspic;
        private short _hasredfont;

        public long id
        {
            get { return this._id; }
            set { this._id = value; }
        }
        public long baba_id
        {
            get { return this._baba_id; }
            set { this._baba_id = value; }
        }
        public string hotkeytxt
        {
            get { return this._hotkeytxt; }
            set { this._hotkeytxt = value; }
        }
        public string nr2
        {
            get { return this._nr2; }
            set { this._nr2 = value; }
        }
        public string nr
        {
            get { return this._nr; }
            set { this._nr = value; }
        }
        public short keynum
        {
            get { return this._keynum; }
            set { this._keynum = value; }
        }
        public short ckeynum
        {
            get { return this._ckeynum; }
            set { this._ckeynum = value; }
        }
        public string mark
        {
            get { return this._mark; }
            set { this._mark = value; }
        }
        public double paixu
        {
            get { return this._paixu; }
            set { this._paixu = value; }
        }
        public short haspic
        {
            get { return this._haspic; }
            set { this._haspic = value; }
        }
        public short hasredfont
        {
            get { return this._hasredfont; }
            set { this._hasredfont = value; }
        }

        /// <summary>
        /// 2021-5-19 10:04:01 重写显示方式
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // A null or empty mark falls back to nr2. A whitespace-only mark is still shown,
            // because the trim flag is false. Example: mark "" with nr2 "abc" shows "abc".
            return mark.sfwk1为空_是否(false) ? nr2 : mark;
        }
    }


    /// <summary>
    /// 表名 数据表格
    /// </summary>
    public class hlsjbgczjg数据表格_查找结果_行类 : hlsjbg数据表格_行类
    {
        /// <summary>
        /// 2019-8-2 13:45:18 增加类别列
        /// </summary>
        private string _lei;
        /// <summary>
        /// 2019-8-2 13:45:29 增加类别列
        /// </summary>
        public string lei
        {
            // The inherited ToString still decides the display text, so lei does not appear in it.
            get { return this._lei; }
            set { this._lei = value; }
        }
    }


}
