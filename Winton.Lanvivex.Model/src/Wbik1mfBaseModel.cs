/*
 * Maps one record of the WBIK1MF table to a class, and through GetTableSchema describes that
 * table's columns, types, nullability and indexes in code. The class attributes tell the micro ORM
 * the table name, and that K1mf000 plus K1mf100 form both the key and the default sort. Each
 * mapped column is a public property tagged with [Column], [JsonProperty], a display name and, for
 * some, client- or server-side validation. Only some properties send writes through
 * OnPropertyChanged; the rest are plain auto-properties, so bound views see changes to the first
 * group only. The column names in GetTableSchema are literal upper-case forms of the property
 * names, so the schema and the properties must be kept in step by hand.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;

using Winton.Core.MicroOrm;
using Winton.Core;
using Winton.Core.Base;
using Winton.Apos.Model;
using DisplayNameAttribute = Winton.Core.MicroOrm.DisplayNameAttribute;

namespace Winton.Lanvivex.Model
{
    [TableName("Wbik1mf")]
    [KeyField(nameof(K1mf000) + "," + nameof(K1mf100))]
    [OrderBy(nameof(K1mf000) + "," + nameof(K1mf100))]
    public class Wbik1mfBaseModel : LanvivexActiveRecord, ICustTableSchema, INotifyPropertyChanged
    {
        /// <summary>
        /// Each call starts from DbTableSchema.New() and adds every column and index again, so
        /// nothing is cached between calls.
        /// </summary>
        public DbTableSchema GetTableSchema()
        {
            var table = DbTableSchema.New().SetTableName("WBIK1MF");
            // Only K1MF000, K1MF001, K1MF003, K1MF005 and K1MF800 are declared NOT NULL. The
            // matching properties are strings or nullable types, so a null left in the model is
            // refused by the database on write, not in C#.
            table.AddColumn("K1MF000").SetTypeVarChar(10).SetNotNull();
            table.AddColumn("K1MF001").SetTypeVarChar(12).SetNotNull();
            table.AddColumn("K1MF002").SetTypeVarChar(12);
            table.AddColumn("K1MF003").SetTypeDatetime().SetNotNull();
            table.AddColumn("K1MF004").SetTypeDatetime();
            table.AddColumn("K1MF005").SetTypeInt().SetNotNull();
            table.AddColumn("K1MF006").SetTypeBit();
            table.AddColumn("K1MF007").SetTypeDatetime();
            table.AddColumn("K1MF008").SetTypeBit();
            table.AddColumn("K1MF010").SetTypeVarChar(200);
            table.AddColumn("K1MF011").SetTypeVarChar(30);
            table.AddColumn("K1MF012").SetTypeVarChar(30);
            table.AddColumn("K1MF100").SetTypeVarChar(30);
            table.AddColumn("K1MF101").SetTypeVarChar(30);
            table.AddColumn("K1MF102").SetTypeVarChar(30);
            table.AddColumn("K1MF103").SetTypeVarChar(30);
            table.AddColumn("K1MF104").SetTypeVarChar(200);
            table.AddColumn("K1MF105").SetTypeVarChar(100);
            table.AddColumn("K1MF106").SetTypeVarChar(100);
            table.AddColumn("K1MF107").SetTypeVarChar(100);
            table.AddColumn("K1MF108").SetTypeBit();
            table.AddColumn("K1MF109").SetTypeBit();
            table.AddColumn("K1MF110").SetTypeVarChar(30);
            table.AddColumn("K1MF111").SetTypeVarChar(60);
            table.AddColumn("K1MF112").SetTypeVarChar(30);
            table.AddColumn("K1MF113").SetTypeVarChar(30);
            table.AddColumn("K1MF114").SetTypeVarChar(30);
            table.AddColumn("K1MF115").SetTypeVarChar(200);
            table.AddColumn("K1MF116").SetTypeVarChar(50);
            table.AddColumn("K1MF117").SetTypeVarChar(50);
            table.AddColumn("K1MF118").SetTypeVarChar(50);
            table.AddColumn("K1MF119").SetTypeVarChar(100);
            table.AddColumn("K1MF120").SetTypeVarChar(100);
            table.AddColumn("K1MF201").SetTypeInt();
            table.AddColumn("K1MF202").SetTypeInt();
            table.AddColumn("K1MF203").SetTypeInt();
            table.AddColumn("K1MF204").SetTypeInt();
            table.AddColumn("K1MF205").SetTypeInt();
            table.AddColumn("K1MF206").SetTypeInt();
            table.AddColumn("K1MF207").SetTypeInt();
            table.AddColumn("K1MF208").SetTypeInt();
            table.AddColumn("K1MF230").SetTypeBit();
            table.AddColumn("K1MF231").SetTypeBit();
            table.AddColumn("K1MF232").SetTypeBit();
            // All eight quantity columns, K1MF301 to K1MF308, share one decimal definition; their
            // properties are decimal? with a server-side Currency check.
            table.AddColumn("K1MF301").SetTypeDecimal(7, 25);
            table.AddColumn("K1MF302").SetTypeDecimal(7, 25);
            table.AddColumn("K1MF303").SetTypeDecimal(7, 25);
            table.AddColumn("K1MF304").SetTypeDecimal(7, 25);
            table.AddColumn("K1MF305").SetTypeDecimal(7, 25);
            table.AddColumn("K1MF306").SetTypeDecimal(7, 25);
            table.AddColumn("K1MF307").SetTypeDecimal(7, 25);
            table.AddColumn("K1MF308").SetTypeDecimal(7, 25);
            table.AddColumn("K1MF401").SetTypeDatetime();
            table.AddColumn("K1MF402").SetTypeDatetime();
            table.AddColumn("K1MF403").SetTypeDatetime();
            table.AddColumn("K1MF404").SetTypeDatetime();
            table.AddColumn("K1MF405").SetTypeDatetime();
            table.AddColumn("K1MF406").SetTypeDatetime();
            table.AddColumn("K1MF407").SetTypeDatetime();
            table.AddColumn("K1MF500").SetTypeVarChar(20);
            table.AddColumn("K1MF600").SetTypeDatetime();
            // The newid() default gives a row inserted without a value a fresh GUID from the
            // server. The unique index below keeps K1MF800 distinct across rows, so each row has a
            // second identifier besides the K1MF000/K1MF100 key.
            table.AddColumn("K1MF800").SetTypeUniqueidentifier().SetNotNull().SetDefault("newid()");
            table.AddColumn("K1MF805").SetTypeInt();
            table.AddColumn("K1MF930").SetTypeInt();
            table.AddColumn("K1MF931").SetTypeVarChar(50);
            table.AddColumn("K1MF996").SetTypeVarChar(20);
            table.AddColumn("K1MF997").SetTypeDatetime();
            table.AddColumn("K1MF998").SetTypeVarChar(20);
            table.AddColumn("K1MF999").SetTypeDatetime();

            // Index column lists are plain strings, so renaming a column above does not update
            // them. This index leads with K1MF000, so it serves queries that constrain K1MF000
            // before K1MF001, K1MF003 and K1MF005.
            table.AddIndex("IDX_WBIK1MF_K1MF000_K1MF001_K1MF003_K1MF005", "K1MF000, K1MF001, K1MF003, K1MF005");
            // Mirrors the class's KeyField pair, but AddIndex is used rather than AddUnique, so
            // this schema does not itself force the K1MF000/K1MF100 pair to be unique.
            table.AddIndex("IDX_WBIK1MF_K1MF000_K1MF100", "K1MF000, K1MF100");
            table.AddIndex("IDX_WBIK1MF_K1MF001", "K1MF001");
            table.AddIndex("IDX_WBIK1MF_K1MF003", "K1MF003");
            table.AddIndex("IDX_WBIK1MF_K1MF007", "K1MF007");
            // Unlike the AddIndex calls, AddUnique makes a second row with the same K1MF800 value
            // fail to insert.
            table.AddUnique("IDX_WBIK1MF_K1MF800", "K1MF800");
            return table;
        }

        /// <summary>
        /// Raised by the setters of K1mf002, K1mf003, K1mf004, K1mf010, K1mf012, K1mf104 to
        /// K1mf106, K1mf112, K1mf113, K1mf116, K1mf117, K1mf304 and K1mf305, and by any outside
        /// caller of the public OnPropertyChanged.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Called with no argument from inside a property, CallerMemberName fills in that
        /// property's name. The setters here pass nameof explicitly, which yields the same string.
        /// </summary>
        public void OnPropertyChanged([CallerMemberName]string propertyName = null)
        {
            // With no subscribers the handler is null, so the method returns without creating
            // event arguments.
            if (PropertyChanged == null)
                return;

            // Fires on every set, even when the new value equals the old one, because no setter
            // compares values first.
            PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #region field


		/// <summary>
		/// K1mf000 and K1mf100 together form the key. Both are required only by client-side
		/// validation, and the 10-character server limit here matches the VARCHAR(10) column.
		/// </summary>
		[Column][RequiredField(ValidateAt.Client)] [MaxStringLength(ValidateAt.Server, 10)][DisplayName("作業別代號")][JsonProperty]
        public string K1mf000 { get; set; }

		/// <summary>
		/// Server validation caps this at 6 characters while the K1MF001 column is 12 wide, so a
		/// value of 7 to 12 characters fails validation. K1mf002 below has the same 6-versus-12
		/// split.
		/// </summary>
		[Column][MaxStringLength(ValidateAt.Server, 6)][DisplayName("門市代號(1)")][JsonProperty]
        public string K1mf001 { get; set; }

		/// <summary>
		/// Unlike the other notifying properties, K1mf002 keeps its value in the public
		/// ShopCode2Value property. Writing ShopCode2Value directly changes K1mf002 without raising
		/// PropertyChanged.
		/// </summary>
		[Column][MaxStringLength(ValidateAt.Server, 6)][DisplayName("門市代號(2)")][JsonProperty]
        public string K1mf002
        {
            get { return ShopCode2Value; }
            set
            {
                ShopCode2Value = value;
                OnPropertyChanged(nameof(K1mf002));
            }
        }
        /// <summary>
        /// Carries no [Column] or [JsonProperty] attribute, unlike the mapped properties around it.
        /// </summary>
        public string ShopCode2Value { get; set; }

		/// <summary>
		/// Nullable in C#, but the K1MF003 column is NOT NULL, so a null left here fails only when
		/// the row is written.
		/// </summary>
		[Column][DisplayName("日期(1)")][JsonProperty]
        public DateTime? K1mf003
        {
            get { return _K1mf003; }
            set
            {
                _K1mf003 = value;
                OnPropertyChanged(nameof(K1mf003));
            }
        }
        /// <summary>
        /// The backing values are private auto-properties, not fields. They have no [Column]
        /// attribute, so they are not among the members marked as columns.
        /// </summary>
        private DateTime? _K1mf003 { get; set; }

		[Column][DisplayName("日期(2)")][JsonProperty]
        public DateTime? K1mf004
        {
            get { return _K1mf004; }
            set
            {
                _K1mf004 = value;
                OnPropertyChanged(nameof(K1mf004));
            }
        }
        private DateTime? _K1mf004 { get; set; }

		/// <summary>
		/// K1MF005 is NOT NULL in the schema, but this plain auto-property accepts null without any
		/// required check, so the database is the only place a missing value is caught.
		/// </summary>
		[Column][DisplayName("序號")][JsonProperty]
        public int? K1mf005 { get; set; }

		[Column][DisplayName("已確認")][JsonProperty]
        public bool? K1mf006 { get; set; }

		[Column][DisplayName("下載至ERP時間")][JsonProperty]
        public DateTime? K1mf007 { get; set; }

		[Column][DisplayName("ERP導入標誌")][JsonProperty]
        public bool? K1mf008 { get; set; }

		[Column][MaxStringLength(ValidateAt.Server, 200)][DisplayName("備註")][JsonProperty]
        public string K1mf010
        {
            get { return _K1mf010; }
            set
            {
                _K1mf010 = value;
                OnPropertyChanged(nameof(K1mf010));
            }
        }
        private string _K1mf010 { get; set; }

		[Column][MaxStringLength(ValidateAt.Server, 30)][DisplayName("門市名稱(1)")][JsonProperty]
        public string K1mf011 { get; set; }

		[Column][MaxStringLength(ValidateAt.Server, 30)][DisplayName("門市名稱(2)")][JsonProperty]
        public string K1mf012
        {
            get { return _K1mf012; }
            set
            {
                _K1mf012 = value;
                OnPropertyChanged(nameof(K1mf012));
            }
        }
        private string _K1mf012 { get; set; }

		/// <summary>
		/// Second half of the key; the 30-character server limit matches the VARCHAR(30) column.
		/// </summary>
		[Column][RequiredField(ValidateAt.Client)] [MaxStringLength(ValidateAt.Server, 30)][DisplayName("單號")][JsonProperty]
        public string K1mf100 { get; set; }

		[Column][MaxStringLength(ValidateAt.Server, 30)][DisplayName("字串(1)")][JsonProperty]
        public string K1mf101 { get; set; }

		[Column][MaxStringLength(ValidateAt.Server, 30)][DisplayName("字串(2)")][JsonProperty]
        public string K1mf102 { get; set; }

		[Column][MaxStringLength(ValidateAt.Server, 30)][DisplayName("字串(3)")][JsonProperty]
        public string K1mf103 { get; set; }

		[Column][MaxStringLength(ValidateAt.Server, 200)][DisplayName("字串(4)")][JsonProperty]
        public string K1mf104
        {
            get { return _K1mf104; }
            set
            {
                _K1mf104 = value;
                OnPropertyChanged(nameof(K1mf104));
            }
        }
        private string _K1mf104 { get; set; }

		[Column][MaxStringLength(ValidateAt.Server, 100)][DisplayName("字串(5)")][JsonProperty]
        public string K1mf105
        {
            get { return _K1mf105; }
            set
            {
                _K1mf105 = value;
                OnPropertyChanged(nameof(K1mf105));
            }
        }
        private string _K1mf105 { get; set; }

		[Column][MaxStringLength(ValidateAt.Server, 100)][DisplayName("字串(6)")][JsonProperty]
        public string K1mf106
        {
            get { return _K1mf106; }
            set
            {
                _K1mf106 = value;
                OnPropertyChanged(nameof(K1mf106));
            }
        }
        private string _K1mf106 { get; set; }

		[Column][MaxStringLength(ValidateAt.Server, 100)][DisplayName("字串(7)")][JsonProperty]
        public string K1mf107 { get; set; }

		[Column][DisplayName("Bit(1)")][JsonProperty]
        public bool? K1mf108 { get; set; }

		[Column][DisplayName("Bit(2)")][JsonProperty]
        public bool? K1mf109 { get; set; }

		/// <summary>
		/// This is the only string in the K1mf101 to K1mf120 range with no MaxStringLength check,
		/// so only the VARCHAR(30) column bounds its length.
		/// </summary>
		[Column][DisplayName("字串(8)")][JsonProperty]
        public string K1mf110 { get; set; }

		[Column][MaxStringLength(ValidateAt.Server, 60)][DisplayName("字串(9)")][JsonProperty]
        public string K1mf111 { get; set; }

		[Column][MaxStringLength(ValidateAt.Server, 30)][DisplayName("字串(10)")][JsonProperty]
        public string K1mf112
        {
            get { return _K1mf112; }
            set
            {
                _K1mf112 = value;
                OnPropertyChanged(nameof(K1mf112));
            }
        }
        private string _K1mf112 { get; set; }

		[Column][MaxStringLength(ValidateAt.Server, 30)][DisplayName("字串(11)")][JsonProperty]
        public string K1mf113
        {
            get { return _K1mf113; }
            set
            {
                _K1mf113 = value;
                OnPropertyChanged(nameof(K1mf113));
            }
        }
        private string _K1mf113 { get; set; }

		[Column][MaxStringLength(ValidateAt.Server, 30)][DisplayName("字串(12)")][JsonProperty]
        public string K1mf114 { get; set; }

		[Column][MaxStringLength(ValidateAt.Server, 200)][DisplayName("字串(13)")][JsonProperty]
        public string K1mf115 { get; set; }

		[Column][MaxStringLength(ValidateAt.Server, 50)][DisplayName("字串(14)")][JsonProperty]
        public string K1mf116
        {
            get { return _K1mf116; }
            set
            {
                _K1mf116 = value;
                OnPropertyChanged(nameof(K1mf116));
            }
        }
        private string _K1mf116 { get; set; }

		[Column][MaxStringLength(ValidateAt.Server, 50)][DisplayName("字串(15)")][JsonProperty]
        public string K1mf117
        {
            get { return _K1mf117; }
            set
            {
                _K1mf117 = value;
                OnPropertyChanged(nameof(K1mf117));
            }
        }
        private string _K1mf117 { get; set; }

		[Column][MaxStringLength(ValidateAt.Server, 50)][DisplayName("字串(16)")][JsonProperty]
        public string K1mf118 { get; set; }

		[Column][MaxStringLength(ValidateAt.Server, 100)][DisplayName("字串(17)")][JsonProperty]
        public string K1mf119 { get; set; }

		[Column][MaxStringLength(ValidateAt.Server, 100)][DisplayName("字串(18)")][JsonProperty]
        public string K1mf120 { get; set; }

		[Column][DisplayName("整數(1)")][JsonProperty]
        public int? K1mf201 { get; set; }

		[Column][DisplayName("整數(2)")][JsonProperty]
        public int? K1mf202 { get; set; }

		[Column][DisplayName("整數(3)")][JsonProperty]
        public int? K1mf203 { get; set; }

		[Column][DisplayName("整數(4)")][JsonProperty]
        public int? K1mf204 { get; set; }

		[Column][DisplayName("整數(5)")][JsonProperty]
        public int? K1mf205 { get; set; }

		[Column][DisplayName("整數(6)")][JsonProperty]
        public int? K1mf206 { get; set; }

		[Column][DisplayName("整數(7)")][JsonProperty]
        public int? K1mf207 { get; set; }

		[Column][DisplayName("整數(8)")][JsonProperty]
        public int? K1mf208 { get; set; }

		[Column][DisplayName("Bit(3)")][JsonProperty]
        public bool? K1mf230 { get; set; }

		[Column][DisplayName("Bit(4)")][JsonProperty]
        public bool? K1mf231 { get; set; }

		[Column][DisplayName("Bit(5)")][JsonProperty]
        public bool? K1mf232 { get; set; }

		/// <summary>
		/// Currency validation runs on the server for all eight decimal properties. Of these, only
		/// K1mf304 and K1mf305 raise PropertyChanged.
		/// </summary>
		[Column][Currency(ValidateAt.Server)][DisplayName("數量(1)")][JsonProperty]
        public decimal? K1mf301 { get; set; }

		[Column][Currency(ValidateAt.Server)][DisplayName("數量(2)")][JsonProperty]
        public decimal? K1mf302 { get; set; }

		[Column][Currency(ValidateAt.Server)][DisplayName("數量(3)")][JsonProperty]
        public decimal? K1mf303 { get; set; }

		[Column][Currency(ValidateAt.Server)][DisplayName("數量(4)")][JsonProperty]
        public decimal? K1mf304
        {
            get { return _K1mf304; }
            set
            {
                _K1mf304 = value;
                OnPropertyChanged(nameof(K1mf304));
            }
        }
        private decimal? _K1mf304 { get; set; }

		[Column][Currency(ValidateAt.Server)][DisplayName("數量(5)")][JsonProperty]
        public decimal? K1mf305
        {
            get { return _K1mf305; }
            set
            {
                _K1mf305 = value;
                OnPropertyChanged(nameof(K1mf305));
            }
        }
        private decimal? _K1mf305 { get; set; }

		[Column][Currency(ValidateAt.Server)][DisplayName("數量(5)")][JsonProperty]
        public decimal? K1mf306 { get; set; }

		[Column][Currency(ValidateAt.Server)][DisplayName("數量(5)")][JsonProperty]
        public decimal? K1mf307 { get; set; }

		[Column][Currency(ValidateAt.Server)][DisplayName("數量(5)")][JsonProperty]
        public decimal? K1mf308 { get; set; }

		[Column][DisplayName("日期(3)")][JsonProperty]
        public DateTime? K1mf401 { get; set; }

		[Column][DisplayName("日期(4)")][JsonProperty]
        public DateTime? K1mf402 { get; set; }

		[Column][DisplayName("日期(5)")][JsonProperty]
        public DateTime? K1mf403 { get; set; }

		[Column][DisplayName("日期(6)")][JsonProperty]
        public DateTime? K1mf404 { get; set; }

		[Column][DisplayName("日期(4)")][JsonProperty]
        public DateTime? K1mf405 { get; set; }

		[Column][DisplayName("日期(5)")][JsonProperty]
        public DateTime? K1mf406 { get; set; }

		[Column][DisplayName("日期(6)")][JsonProperty]
        public DateTime? K1mf407 { get; set; }

		[Column][MaxStringLength(ValidateAt.Server, 20)][DisplayName("底稿版號")][JsonProperty]
        public string K1mf500 { get; set; }

		[Column][DisplayName("確認時間")][JsonProperty]
        public DateTime? K1mf600 { get; set; }

		/// <summary>
		/// Required on the client even though the database can supply a value through its newid()
		/// default, so client validation fails for a record whose GUID is still null.
		/// </summary>
		[Column][RequiredField(ValidateAt.Client)] [DisplayName("GUID")][JsonProperty]
        public Guid? K1mf800 { get; set; }

		[Column][DisplayName("叫貨預測方式")][JsonProperty]
        public int? K1mf805 { get; set; }

		[Column][DisplayName("手機版OS系統")][JsonProperty]
        public int? K1mf930 { get; set; }

		/// <summary>
		/// Server validation limits this to 30 characters while the K1MF931 column is 50 wide.
		/// </summary>
		[Column][MaxStringLength(ValidateAt.Server, 30)][DisplayName("IE系統名稱")][JsonProperty]
        public string K1mf931 { get; set; }

		/// <summary>
		/// K1mf996 to K1mf999 hold the creating and modifying user with their times. Nothing in
		/// this class fills them, and the 20-character limits on the two user fields match their
		/// VARCHAR(20) columns.
		/// </summary>
		[Column][MaxStringLength(ValidateAt.Server, 20)][DisplayName("建立人員")][JsonProperty]
        public string K1mf996 { get; set; }

		[Column][DisplayName("建立日期")][JsonProperty]
        public DateTime? K1mf997 { get; set; }

		[Column][MaxStringLength(ValidateAt.Server, 20)][DisplayName("修改人員")][JsonProperty]
        public string K1mf998 { get; set; }

		[Column][DisplayName("修改日期")][JsonProperty]
        public DateTime? K1mf999 { get; set; }


        #endregion
    }
}
