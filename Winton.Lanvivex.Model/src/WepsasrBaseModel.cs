/*
 * Describes the layout of table WEPSASR in code rather than through property attributes:
 * GetTableSchema builds a DbTableSchema column by column and returns it. Unlike the other models,
 * this class derives from LanvivexActiveRecord and declares no mapped properties.
 */
namespace Winton.Lanvivex.Model {
    using Winton.Apos.Model;
    using Winton.Core;

    public class WepsasrBaseModel : LanvivexActiveRecord ,ICustTableSchema {

        #region ITableSchema 成員

        /// <summary>
        /// Each call creates a new schema through DbTableSchema.New() and chains setters onto each
        /// added column, so every caller receives an independent instance.
        /// </summary>
        public DbTableSchema GetTableSchema() {
            DbTableSchema schema = DbTableSchema.New().SetTableName("WEPSASR");
			// INDate, OUTDate and SASR880 carry no SetNotNull, so they accept nulls.
			schema.AddColumn("INDate").SetTypeDatetime();
			schema.AddColumn("OUTDate").SetTypeDatetime();
			schema.AddColumn("SASR880").SetTypeUniqueidentifier();
			// SASRDT001–SASRDT010 and SASRMF001–SASRMF031 form two column groups, and every
			// decimal column in both uses the same SetTypeDecimal(7, 25) arguments.
			schema.AddColumn("SASRDT001").SetTypeInt().SetNotNull();
			schema.AddColumn("SASRDT002").SetTypeVarChar(20).SetNotNull();
			schema.AddColumn("SASRDT003").SetTypeDecimal(7, 25).SetNotNull();
			schema.AddColumn("SASRDT004").SetTypeVarChar(12);
			schema.AddColumn("SASRDT005").SetTypeDecimal(7, 25).SetNotNull();
			schema.AddColumn("SASRDT006").SetTypeDecimal(7, 25).SetNotNull();
			schema.AddColumn("SASRDT007").SetTypeDecimal(7, 25).SetNotNull();
			schema.AddColumn("SASRDT008").SetTypeDecimal(7, 25).SetNotNull();
			schema.AddColumn("SASRDT009").SetTypeDecimal(7, 25).SetNotNull();
			schema.AddColumn("SASRDT010").SetTypeDecimal(7, 25).SetNotNull();
			schema.AddColumn("SASRMF001").SetTypeVarChar(12).SetNotNull();
			schema.AddColumn("SASRMF002").SetTypeDatetime().SetNotNull();
			schema.AddColumn("SASRMF003").SetTypeDatetime();
			schema.AddColumn("SASRMF004").SetTypeVarChar(20).SetNotNull();
			schema.AddColumn("SASRMF005").SetTypeVarChar(12);
			schema.AddColumn("SASRMF006").SetTypeDecimal(7, 25).SetNotNull();
			schema.AddColumn("SASRMF007").SetTypeDecimal(7, 25).SetNotNull();
			schema.AddColumn("SASRMF008").SetTypeDecimal(7, 25).SetNotNull();
			schema.AddColumn("SASRMF009").SetTypeDecimal(7, 25).SetNotNull();
			schema.AddColumn("SASRMF010").SetTypeDecimal(7, 25).SetNotNull();
			schema.AddColumn("SASRMF011").SetTypeDecimal(7, 25).SetNotNull();
			schema.AddColumn("SASRMF012").SetTypeDecimal(7, 25).SetNotNull();
			schema.AddColumn("SASRMF013").SetTypeDecimal(7, 25).SetNotNull();
			schema.AddColumn("SASRMF014").SetTypeDecimal(7, 25).SetNotNull();
			schema.AddColumn("SASRMF015").SetTypeDecimal(7, 25).SetNotNull();
			// SASRMF016 to SASRMF018 are one-character codes, and of these only 017 and 018 reject
			// null.
			schema.AddColumn("SASRMF016").SetTypeVarChar(1);
			schema.AddColumn("SASRMF017").SetTypeVarChar(1).SetNotNull();
			schema.AddColumn("SASRMF018").SetTypeVarChar(1).SetNotNull();
			schema.AddColumn("SASRMF019").SetTypeVarChar(30);
			schema.AddColumn("SASRMF020").SetTypeVarChar(30);
			schema.AddColumn("SASRMF021").SetTypeVarChar(200);
			schema.AddColumn("SASRMF022").SetTypeVarChar(12);
			schema.AddColumn("SASRMF023").SetTypeVarChar(30);
			schema.AddColumn("SASRMF024").SetTypeDecimal(7, 25);
			schema.AddColumn("SASRMF025").SetTypeVarChar(12);
			schema.AddColumn("SASRMF026").SetTypeDecimal(7, 25);
			schema.AddColumn("SASRMF027").SetTypeDecimal(7, 25);
			schema.AddColumn("SASRMF028").SetTypeVarChar(10);
			schema.AddColumn("SASRMF029").SetTypeVarChar(1);
			schema.AddColumn("SASRMF030").SetTypeVarChar(1);
			schema.AddColumn("SASRMF031").SetTypeInt();
			schema.AddColumn("SFLAG").SetTypeVarChar(1);
			// The key string names SASRMF004 and SASRDT001, both added above with SetNotNull;
			// because it refers to columns by name, renaming either column means updating this
			// comma-separated list as well.
			schema.AddPrimaryKey("PK_WEPSASR", "SASRMF004, SASRDT001", true);
            return schema;
        }

        #endregion
    }
}
