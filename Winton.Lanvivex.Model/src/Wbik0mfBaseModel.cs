/*
 * Describes the WBIK0MF table in two ways. GetTableSchema builds a column-by-column definition
 * through chained DbTableSchema calls. The attributed properties below map a subset of those
 * columns onto the record, for the micro-ORM and for Newtonsoft.Json serialization. Both halves
 * spell the same column names in different casing, so adding or renaming a column means editing
 * the schema entry and the property together. Two text fields, K0MF001 and K0MF012, each come as a
 * group of ten columns: a plain value, four language variants, a D copy and that copy's four
 * variants.
 */
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System;
using Winton.Apos.Model;
using Winton.Core;
using Winton.Core.MicroOrm;

namespace Winton.Lanvivex.Model
{
    /// <summary>
    /// These attributes name K0mf000 as the key and sort column for the ORM. The primary key
    /// constraint built in GetTableSchema is on the K0MF800 GUID instead.
    /// </summary>
    [KeyField("K0mf000")]
    [OrderBy("K0mf000")]
    [TableName("Wbik0mf")]
    public class Wbik0mfBaseModel : LanvivexActiveRecord, ICustTableSchema, ILanvivexTableSchema
    {
        /// <summary>
        /// Each call starts from DbTableSchema.New() and adds every column again, so the returned
        /// schema is rebuilt on every call rather than cached.
        /// </summary>
        public DbTableSchema GetTableSchema()
        {
            var sc = DbTableSchema.New().SetTableName("WBIK0MF");
            // Only K0MF000, K0MF001 and K0MF800 get SetNotNull. Every other column accepts NULL,
            // which is why the matching properties are strings, bool? or int?.
            sc.AddColumn("K0MF000").SetTypeVarChar(10).SetNotNull();                //作業別代號
            sc.AddColumn("K0MF001").SetTypeVarChar(50).SetNotNull();                 //作業名稱
            // The language variants are NVarChar (Unicode), while the base K0MF001 and K0MF001D
            // columns are VarChar. Text outside the database code page can therefore be stored
            // only in the variant columns.
            sc.AddColumn("K0MF001_EN_US").SetTypeNVarChar(50);       //作業名稱-英文版
            sc.AddColumn("K0MF001_LOCAL").SetTypeNVarChar(50);       //作業名稱-地區版
            sc.AddColumn("K0MF001_ZH_CN").SetTypeNVarChar(50);       //作業名稱-簡體
            sc.AddColumn("K0MF001_ZH_TW").SetTypeNVarChar(50);       //作業名稱-繁體
            // Each D column sits beside the same-numbered column without D as a separate column.
            // Nothing in this schema links or copies one to the other.
            sc.AddColumn("K0MF001D").SetTypeVarChar(50);             //作業名稱-系統預設
            sc.AddColumn("K0MF001D_EN_US").SetTypeNVarChar(50);      //作業名稱-英文版-系統預設
            sc.AddColumn("K0MF001D_LOCAL").SetTypeNVarChar(50);      //作業名稱-地區版-系統預設
            sc.AddColumn("K0MF001D_ZH_CN").SetTypeNVarChar(50);      //作業名稱-簡體-系統預設
            sc.AddColumn("K0MF001D_ZH_TW").SetTypeNVarChar(50);      //作業名稱-繁體-系統預設
            // These bit columns have no default, so an insert that omits them leaves NULL rather
            // than 0.
            sc.AddColumn("K0MF002").SetTypeBit();                     //有新增功能
            sc.AddColumn("K0MF003").SetTypeBit();                     //有修改功能
            sc.AddColumn("K0MF004").SetTypeBit();                     //有刪除功能
            sc.AddColumn("K0MF005").SetTypeBit();                     //有查詢功能
            sc.AddColumn("K0MF006").SetTypeBit();                     //儲存所有明細記錄
            // With SetDefault("0"), an insert that omits K0MF007 stores 0. K0MF007D on the next
            // line has no default and stays NULL in that case.
            sc.AddColumn("K0MF007").SetTypeInt().SetDefault("0");	  //排序序號
            sc.AddColumn("K0MF007D").SetTypeInt();	                  //排序序號-系統預設
            // Unlike the other bit columns, K0MF008 defaults to 0, so an omitted value reads back
            // as false rather than NULL.
            sc.AddColumn("K0MF008").SetTypeBit().SetDefault("0");     //依據叫貨對象進行叫貨
            sc.AddColumn("K0MF009").SetTypeVarChar(10);               //底稿有效日期欄位
            sc.AddColumn("K0MF010").SetTypeVarChar(200);              //直營門市存檔提醒內容
            sc.AddColumn("K0MF011").SetTypeVarChar(200);              //加盟門市存檔提醒內容
            sc.AddColumn("K0MF012").SetTypeVarChar(30);              //作業類別
            sc.AddColumn("K0MF012_EN_US").SetTypeNVarChar(30);       //作業類別-英文版
            sc.AddColumn("K0MF012_LOCAL").SetTypeNVarChar(30);       //作業類別-地區版
            sc.AddColumn("K0MF012_ZH_CN").SetTypeNVarChar(30);       //作業類別-簡體
            sc.AddColumn("K0MF012_ZH_TW").SetTypeNVarChar(30);       //作業類別-繁體
            sc.AddColumn("K0MF012D").SetTypeVarChar(30);              //作業類別-系統預設
            sc.AddColumn("K0MF012D_EN_US").SetTypeNVarChar(30);       //作業類別-英文版-系統預設
            sc.AddColumn("K0MF012D_LOCAL").SetTypeNVarChar(30);       //作業類別-地區版-系統預設
            sc.AddColumn("K0MF012D_ZH_CN").SetTypeNVarChar(30);       //作業類別-簡體-系統預設
            sc.AddColumn("K0MF012D_ZH_TW").SetTypeNVarChar(30);       //作業類別-繁體-系統預設
            sc.AddColumn("K0MF013").SetTypeInt();                     //作業類別序號
            sc.AddColumn("K0MF013D").SetTypeInt();                    //作業類別序號-系統預設
            sc.AddColumn("K0MF014").SetTypeBit();                     //提供手機版
            sc.AddColumn("K0MF015").SetTypeBit();                     //直營店報表顯示金額欄位
            sc.AddColumn("K0MF015D").SetTypeBit();                     //直營店報表顯示金額欄位-系統預設
            sc.AddColumn("K0MF016").SetTypeBit();                     //加盟店報表顯示金額欄位
            sc.AddColumn("K0MF016D").SetTypeBit();                     //加盟店報表顯示金額欄位-系統預設
            sc.AddColumn("K0MF017").SetTypeBit();                     //是否可上傳圖片
            sc.AddColumn("K0MF017D").SetTypeBit();                     //是否可上傳圖片-系統預設
            sc.AddColumn("K0MF017E").SetTypeBit();                     //顧客可以變動是否可上傳圖片
            sc.AddColumn("K0MF018").SetTypeBit();                     //作業系統別
            sc.AddColumn("K0MF019").SetTypeVarChar(20);              //客戶識別碼
            // K0MF020 to K0MF022, K0MF100 to K0MF103 and K0MF880 exist in the table but have no
            // matching property in this class.
            sc.AddColumn("K0MF020").SetTypeInt();                     //消息類別所屬YONB01
            sc.AddColumn("K0MF021").SetTypeBit();                     //使用公司內或外部網路
            sc.AddColumn("K0MF022").SetTypeBit();                     //允許匯入檔案
            sc.AddColumn("K0MF100").SetTypeInt();                     //轉入系統結果
            sc.AddColumn("K0MF101").SetTypeVarChar(30);		      //    轉入者
            sc.AddColumn("K0MF102").SetTypeVarChar(30);		      //    轉入檔案名稱
            sc.AddColumn("K0MF103").SetTypeVarChar(30);		      //    備份檔檔名
            // newid() is evaluated by SQL Server on insert. A row inserted without K0MF800
            // therefore still receives a new, non-null GUID.
            sc.AddColumn("K0MF800").SetTypeUniqueidentifier().SetNotNull().SetDefault("newid()");  //GUID
            sc.AddColumn("K0MF880").SetTypeUniqueidentifier();     //GUID 原始紀錄
            // The primary key sits on the GUID column, not on K0MF000. This schema adds no unique
            // constraint, so it does not by itself stop two rows from sharing one K0MF000 code.
            sc.AddPrimaryKey("PK_WBIK0MF", "K0MF800", true);
            return sc;
        }//End of GetTableSchema

        /// <summary>
        /// This is the only property marked RequiredField, in line with its NOT NULL column.
        /// MaxStringLength(10) matches the VarChar(10) width.
        /// </summary>
        [Column]
        [DisplayName("作業別代號")]
        [MaxStringLength(10)]
        [RequiredField]
        [JsonProperty]
        public string K0mf000 { get; set; }

        [Column]
        [DisplayName("作業名稱")]
        [MaxStringLength(50)]
        [JsonProperty]
        public string K0mf001 { get; set; }

        /// <summary>
        /// The language-variant properties carry no DisplayName. Their MaxStringLength of 50 equals
        /// the NVarChar(50) column width.
        /// </summary>
        [Column]
        [MaxStringLength(50)]
        [JsonProperty]
        public string K0mf001_ZH_TW { get; set; }

        [Column]
        [MaxStringLength(50)]
        [JsonProperty]
        public string K0mf001_ZH_CN { get; set; }

        [Column]
        [MaxStringLength(50)]
        [JsonProperty]
        public string K0mf001_EN_US { get; set; }

        [Column]
        [MaxStringLength(50)]
        [JsonProperty]
        public string K0mf001_LOCAL { get; set; }

        /// <summary>
        /// K0mf001d maps K0MF001D, the VarChar(50) D copy of the task name, which has the same
        /// 50-character limit as K0mf001.
        /// </summary>
        [Column]
        [DisplayName("系統預設作業名稱")]
        [MaxStringLength(50)]
        [JsonProperty]
        public string K0mf001d { get; set; }

        [Column]
        [MaxStringLength(50)]
        [JsonProperty]
        public string K0mf001d_ZH_TW { get; set; }

        [Column]
        [MaxStringLength(50)]
        [JsonProperty]
        public string K0mf001d_ZH_CN { get; set; }

        [Column]
        [JsonProperty]
        public string K0mf001d_EN_US { get; set; }

        [Column]
        [JsonProperty]
        public string K0mf001d_LOCAL { get; set; }

        /// <summary>
        /// bool? mirrors the nullable bit column. Null stands for a NULL in the table and is
        /// distinct from false.
        /// </summary>
        [Column]
        [DisplayName("有新增功能")]
        [JsonProperty]
        public bool? K0mf002 { get; set; }

        [Column]
        [DisplayName("有修改功能")]
        [JsonProperty]
        public bool? K0mf003 { get; set; }

        [Column]
        [DisplayName("有刪除功能")]
        [JsonProperty]
        public bool? K0mf004 { get; set; }

        [Column]
        [DisplayName("有查詢功能")]
        [JsonProperty]
        public bool? K0mf005 { get; set; }

        [Column]
        [DisplayName("儲存所有明細記錄")]
        [JsonProperty]
        public bool? K0mf006 { get; set; }

        [Column]
        [DisplayName("排序序號")]
        [JsonProperty]
        public int? K0mf007 { get; set; }

        /// <summary>
        /// K0mf007d carries the same DisplayName as K0mf007, so that label alone does not tell the
        /// two apart.
        /// </summary>
        [Column]
        [DisplayName("排序序號")]
        [JsonProperty]
        public int? K0mf007d { get; set; }

        [Column]
        [DisplayName("依據叫貨對象進行叫貨")]
        [JsonProperty]
        public bool? K0mf008 { get; set; }

        [Column]
        [DisplayName("底稿有效日期欄位")]
        [MaxStringLength(10)]
        [JsonProperty]
        public string K0mf009 { get; set; }

        [Column]
        [DisplayName("直營門市存檔提醒內容")]
        [MaxStringLength(200)]
        [JsonProperty]
        public string K0mf010 { get; set; }

        [Column]
        [DisplayName("加盟門市存檔提醒內容")]
        [MaxStringLength(200)]
        [JsonProperty]
        public string K0mf011 { get; set; }

        [Column]
        [DisplayName("作業類別")]
        [MaxStringLength(30)]
        [JsonProperty]
        public string K0mf012 { get; set; }

        [Column]
        [MaxStringLength(50)]
        [JsonProperty]
        public string K0mf012_ZH_TW { get; set; }

        [Column]
        [MaxStringLength(50)]
        [JsonProperty]
        public string K0mf012_ZH_CN { get; set; }

        [Column]
        [MaxStringLength(50)]
        [JsonProperty]
        public string K0mf012_EN_US { get; set; }

        [Column]
        [MaxStringLength(50)]
        [JsonProperty]
        public string K0mf012_LOCAL { get; set; }

        /// <summary>
        /// K0mf012d is limited to 30 characters, matching the VarChar(30) width of K0MF012D.
        /// </summary>
        [Column]
        [DisplayName("系統預設作業類別")]
        [MaxStringLength(30)]
        [JsonProperty]
        public string K0mf012d { get; set; }

        [Column]
        [JsonProperty]
        public string K0mf012d_ZH_TW { get; set; }

        [Column]
        [JsonProperty]
        public string K0mf012d_ZH_CN { get; set; }

        [Column]
        [JsonProperty]
        public string K0mf012d_EN_US { get; set; }

        [Column]
        [JsonProperty]
        public string K0mf012d_LOCAL { get; set; }

        /// <summary>
        /// The int? holds NULL when K0MF013 was never set, since that column has no default, unlike
        /// K0MF007.
        /// </summary>
        [Column]
        [DisplayName("作業類別序號")]
        [JsonProperty]
        public int? K0mf013 { get; set; }

        [Column]
        [DisplayName("系統預設作業類別序號")]
        [JsonProperty]
        public int? K0mf013d { get; set; }

        [Column]
        [DisplayName("提供手機版")]
        [JsonProperty]
        public bool? K0mf014 { get; set; }

        [Column]
        [DisplayName("直營店報表顯示金額欄位")]
        [JsonProperty]
        public bool? K0mf015 { get; set; }

        [Column]
        [DisplayName("系統預設直營店報表顯示金額欄位")]
        [JsonProperty]
        public bool? K0mf015d { get; set; }

        [Column]
        [DisplayName("加盟店報表顯示金額欄位")]
        [JsonProperty]
        public bool? K0mf016 { get; set; }

        [Column]
        [DisplayName("系統預設加盟店報表顯示金額欄位")]
        [JsonProperty]
        public bool? K0mf016d { get; set; }

        /// <summary>
        /// K0mf017, K0mf017d and K0mf017e map three separate bit columns. Each can be null
        /// independently of the others.
        /// </summary>
        [Column]
        [DisplayName("是否可上傳圖片")]
        [JsonProperty]
        public bool? K0mf017 { get; set; }

        [Column]
        [DisplayName("系統預設是否可上傳圖片")]
        [JsonProperty]
        public bool? K0mf017d { get; set; }

        [Column]
        [DisplayName("顧客可以變更是否可上傳圖片")]
        [JsonProperty]
        public bool? K0mf017e { get; set; }

        /// <summary>
        /// K0MF018 is a bit column in the schema, so this property can only be true, false or null.
        /// </summary>
        [Column]
        [DisplayName("作業系統別")]
        [JsonProperty]
        public bool? K0mf018 { get; set; }

        /// <summary>
        /// No MaxStringLength attribute is set here. The only length limit is the VarChar(20) width
        /// of K0MF019.
        /// </summary>
        [Column]
        [DisplayName("客戶識別碼")]
        [JsonProperty]
        public string K0mf019 { get; set; }

        /// <summary>
        /// The property is Guid? even though K0MF800 is NOT NULL with a newid() default, so a
        /// record object can hold no GUID until one is assigned or read back.
        /// </summary>
        [Column]
        [DisplayName("GUID")]
        [JsonProperty]
        public Guid? K0mf800 { get; set; }
    }//End of class Wbik0mfBaseModel
} //Ebd of namespace
