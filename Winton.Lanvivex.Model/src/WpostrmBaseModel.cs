/*
 * Supplies the column layout of the WPOSTRM table through the schema interfaces the class
 * implements. GetTableSchema names the table and adds 23 columns: STRM001 and STRM012 to STRM023
 * are decimal, and STRM002 to STRM011 are NVarChar. It then declares the primary key. The class
 * declares no properties of its own, and its record behaviour comes from LanvivexActiveRecord.
 */
using Winton.Apos.Model;
using Winton.Core;

namespace Winton.Lanvivex.Model
{
	public class WpostrmBaseModel : LanvivexActiveRecord, ICustTableSchema, ITableSchema, ILanvivexTableSchema
	{
		public DbTableSchema GetTableSchema()
		{
			var result = DbTableSchema.New().SetTableName("WPOSTRM");
			// This is a key column, and unlike the other decimal columns its default is 2999
			// rather than 0.
			result.AddColumn("STRM001").SetTypeDecimal(7, 25).SetScale(2).SetNotNull().SetDefault("2999");
			result.AddColumn("STRM002").SetTypeNVarChar(20).SetNotNull().SetDefault("");
			result.AddColumn("STRM003").SetTypeNVarChar(20).SetNotNull().SetDefault("");
			result.AddColumn("STRM004").SetTypeNVarChar(10).SetDefault("");
			result.AddColumn("STRM005").SetTypeNVarChar(10).SetNotNull().SetDefault("");
			result.AddColumn("STRM006").SetTypeNVarChar(10).SetDefault("");
			result.AddColumn("STRM007").SetTypeNVarChar(10).SetDefault("");
			// This key column is stored as text, not as a number, and defaults to the string "0".
			result.AddColumn("STRM008").SetTypeNVarChar(12).SetNotNull().SetDefault("0");
			result.AddColumn("STRM009").SetTypeNVarChar(20).SetNotNull().SetDefault("");
			result.AddColumn("STRM010").SetTypeNVarChar(20).SetNotNull().SetDefault("");
			result.AddColumn("STRM011").SetTypeNVarChar(10).SetNotNull().SetDefault("台灣");
			// STRM012 through STRM023 repeat one definition: scale 2, not null, default 0.
			result.AddColumn("STRM012").SetTypeDecimal(7, 25).SetScale(2).SetNotNull().SetDefault("0");
			result.AddColumn("STRM013").SetTypeDecimal(7, 25).SetScale(2).SetNotNull().SetDefault("0");
			result.AddColumn("STRM014").SetTypeDecimal(7, 25).SetScale(2).SetNotNull().SetDefault("0");
			result.AddColumn("STRM015").SetTypeDecimal(7, 25).SetScale(2).SetNotNull().SetDefault("0");
			result.AddColumn("STRM016").SetTypeDecimal(7, 25).SetScale(2).SetNotNull().SetDefault("0");
			result.AddColumn("STRM017").SetTypeDecimal(7, 25).SetScale(2).SetNotNull().SetDefault("0");
			result.AddColumn("STRM018").SetTypeDecimal(7, 25).SetScale(2).SetNotNull().SetDefault("0");
			result.AddColumn("STRM019").SetTypeDecimal(7, 25).SetScale(2).SetNotNull().SetDefault("0");
			result.AddColumn("STRM020").SetTypeDecimal(7, 25).SetScale(2).SetNotNull().SetDefault("0");
			result.AddColumn("STRM021").SetTypeDecimal(7, 25).SetScale(2).SetNotNull().SetDefault("0");
			result.AddColumn("STRM022").SetTypeDecimal(7, 25).SetScale(2).SetNotNull().SetDefault("0");
			result.AddColumn("STRM023").SetTypeDecimal(7, 25).SetScale(2).SetNotNull().SetDefault("0");
			// The key spans STRM001, STRM002 and STRM008, which are all declared not null above.
			result.AddPrimaryKey("PK_WPOSTRM", "STRM001, STRM002, STRM008", true);
			return result;
		}
	}
}
