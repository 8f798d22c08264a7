/*
 * Builds SQL Server DDL that brings a table to a desired shape. DbTableSchema holds the wanted
 * columns and indexes, while SpTableSchema holds what the database currently has, in
 * SpTableColumnModel and SpTableIndexModel rows. Both key their dictionaries by upper-cased name,
 * so the same key finds a column on either side. GenerateNewTableSql queues a create script;
 * GenerateOldTableSql diffs against an SpTableSchema and queues ALTERs, or a
 * rename-create-copy-drop rebuild when a change can't be made in place. Statements pile up in
 * _UpgrateSql and reasons in _WhyUpgrate, which GetUpgrateSql and GetWhy read out afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;


namespace Winton.Core
{
	/// <summary>
	/// mssql table 结构定义, 用于创建，更新数据库表
	/// </summary>
	public class DbTableSchema
	{
		public static DbTableSchema New()
		{
			return new DbTableSchema();
		}

		public DbTableSchema()
		{
			// Sorted dictionaries make generated column and index statements come out in key
			// order, not in the order they were added.
			ColumnDefs = new SortedDictionary<string, TableColumnDef>();
			IndexDefs = new SortedDictionary<string, TableIndexDef>();
			// Both lists start empty and are only ever appended to, so calling a Generate method
			// twice on one instance adds a second copy of the statements to the same script.
			this._UpgrateSql = new List<string>();
			this._WhyUpgrate = new List<string>();
		}
		
		public string TableName
		{
			get;
			set;
		}
		
		public DbTableSchema SetTableName(string name)
		{
			this.TableName = name;
			return this;
		}
		
		public SortedDictionary<string, TableColumnDef> ColumnDefs
		{
			get;
			set;
		}
		
		/// <summary>
		/// The key is the upper-cased name, so adding "id" after "Id" throws from Add as a
		/// duplicate. The column is returned so further setters can be chained on it.
		/// </summary>
		public TableColumnDef AddColumn(string name)
		{
			TableColumnDef columnDef = TableColumnDef.New().SetColumn_Name(name);
			this.ColumnDefs.Add(columnDef.Column_Name.ToUpper(), columnDef);
			return columnDef;
		}
		
		public SortedDictionary<string, TableIndexDef> IndexDefs
		{
			get;
			set;
		}
		
		/// <summary>
		/// Keyed by upper-cased name like columns, so two indexes whose names differ only in case
		/// throw on the second Add.
		/// </summary>
		private TableIndexDef NewIndex(string name)
		{
			TableIndexDef indexDef = TableIndexDef.New().SetIndexName(name);
			this.IndexDefs.Add(indexDef.Index_Name.ToUpper(), indexDef);
			return indexDef;
		}
		
		public TableIndexDef AddIndex(string name, string keys)
		{
			return this.NewIndex(name).SetIsIndex(keys);
		}
		
		/// <summary>
		/// autoClustered is passed straight to SetIsPrimaryKey; GetTableSchemaTemplate writes false
		/// here only for an existing primary key that is not clustered.
		/// </summary>
		public TableIndexDef AddPrimaryKey(string name, string keys, bool autoClustered = true)
		{
			return this.NewIndex(name).SetIsPrimaryKey(keys, autoClustered);
		}
		
		public TableIndexDef AddUniqueKey(string name, string keys)
		{
			return this.NewIndex(name).SetIsUniqueKey(keys);
		}
		
		public TableIndexDef AddUnique(string name, string keys)
		{
			return this.NewIndex(name).SetIsUnique(keys);
		}
		
		public List<string> _UpgrateSql
		{
			get;
			set;
		}
		
		public List<string> _WhyUpgrate
		{
			get;
			set;
		}
		
		/// <summary>
		/// The one-argument form targets the main script; the two-argument form lets the column
		/// diff stage statements in a side list that can still be discarded.
		/// </summary>
		public void _AddUpgrateSql(string sql)
		{
			this._AddUpgrateSql(sql, this._UpgrateSql);
		}
		
		public void _AddUpgrateSql(string sql, List<string> container)
		{
			container.Add(sql);
		}
		
		/// <summary>
		/// Returns null, not an empty string, when nothing was queued. Each statement is followed
		/// by its own GO line, so two statements give four lines: stmt1, GO, stmt2, GO.
		/// </summary>
		public string GetUpgrateSql()
		{
			if (!_UpgrateSql.HasItem())
			{
				return null;
			}
			StringBuilder sb = StringBuilderCache.Get();
			foreach (string sql in this._UpgrateSql)
			{
				sb.AppendLine(sql);
				sb.AppendLine("GO");
			}
			return StringBuilderCache.ToStringRecycle(sb);
		}
		
		/// <summary>
		/// Returns one reason per line, or null when no reason was recorded.
		/// </summary>
		public string GetWhy()
		{
			if (!_WhyUpgrate.HasItem())
			{
				return null;
			}
			StringBuilder sb = StringBuilderCache.Get();
			foreach (string why in this._WhyUpgrate)
			{
				sb.AppendLine(why);
			}
			return StringBuilderCache.ToStringRecycle(sb);
		}

		/// <summary>
		/// The CREATE TABLE is queued before the index statements because the constraints and
		/// indexes name the table.
		/// </summary>
		public void GenerateNewTableSql(string columnCollationName = "")
		{
			this._AddUpgrateSql(this.GetCreateTableSql(columnCollationName));
			this.AddCreateIndexSql();
		}
		
		/// <summary>
		/// Returns the text without queuing it. The counter leaves the comma off the last column:
		/// with three columns, lines one and two end in a comma and line three doesn't, then the
		/// closing parenthesis follows.
		/// </summary>
		public string GetCreateTableSql(string columnCollationName)
		{
			StringBuilder sb = StringBuilderCache.Get();
			int total = this.ColumnDefs.Count;
			int i = 0;
			sb.AppendLine("CREATE TABLE " + this.TableName + " (");
			foreach (KeyValuePair<string, TableColumnDef> item in this.ColumnDefs)
			{
				i++;
				string columnSql = item.Value.GetSingleColumnSQL(includeDefalult: true, columnCollationName);
				if (i != total)
				{
					columnSql += ",";
				}
				sb.AppendLine(columnSql);
			}
			sb.AppendLine(")");
			return StringBuilderCache.ToStringRecycle(sb);
		}
		
		private void AddCreateIndexSql()
		{
			foreach (KeyValuePair<string, TableIndexDef> item in this.IndexDefs)
			{
				TableIndexDef index = item.Value;
				this.AddCreateIndexByType(index);
			}
		}
		
		/// <summary>
		/// PRIMARYKEY and UNIQUEKEY become ALTER TABLE ... ADD CONSTRAINT, UNIQUE becomes CREATE
		/// UNIQUE INDEX, and every other type falls through to a plain CREATE INDEX.
		/// </summary>
		private void AddCreateIndexByType(TableIndexDef index)
		{
			switch (index.IndexType)
			{
			case TabledIndexType.PRIMARYKEY:
				this._AddUpgrateSql(this.GetCreatePrimaryKeySql(index));
				break;
			case TabledIndexType.UNIQUEKEY:
				this._AddUpgrateSql(this.GetCreateUniqueKeySql(index));
				break;
			case TabledIndexType.UNIQUE:
				this._AddUpgrateSql(this.GetCreateUniqueIndexSql(index));
				break;
			default:
				this._AddUpgrateSql(this.GetCreateIndexSql(index));
				break;
			}
		}
		
		private string GetCreatePrimaryKeySql(TableIndexDef index)
		{
            // GetClusteredString supplies the word between the key kind and the column list, and
            // Index_Keys is pasted in exactly as stored.
            return "Alter Table " + this.TableName + " Add Constraint " + index.Index_Name + " \r\nPrimary Key " + index.GetClusteredString() + " (" + index.Index_Keys + ")";
		}
		
		private string GetCreateUniqueKeySql(TableIndexDef index)
		{
			return "Alter Table " + this.TableName + " Add Constraint " + index.Index_Name + " \r\nUNIQUE " + index.GetClusteredString() + " (" + index.Index_Keys + ")";
		}
		
		private string GetCreateUniqueIndexSql(TableIndexDef index)
		{
			return "Create Unique " + index.GetClusteredString() + " Index " + index.Index_Name + " on " + this.TableName + " (" + index.Index_Keys + ")";
		}
		
		private string GetCreateIndexSql(TableIndexDef index)
		{
			return "Create " + index.GetClusteredString() + " Index " + index.Index_Name + " on " + this.TableName + " (" + index.Index_Keys + ")";
		}

		/// <summary>
		/// Column statements go to tempSqls first so they can be thrown away if any column forces a
		/// rebuild. The rebuild recreates the whole table with its indexes, so the index diff is
		/// skipped on that path.
		/// </summary>
		public void GenerateOldTableSql(SpTableSchema targetTable, string columnCollationName = "")
		{
			List<string> tempSqls = new List<string>();
			bool needMoveTable = CompareColumnNeedMoveTable(targetTable, tempSqls, columnCollationName);
			if (needMoveTable)
			{
				AddMoveTableSql(targetTable, columnCollationName);
				return;
			}
            // Reached only when no column asked for a rebuild; the staged column statements then
            // precede the index changes.
            _UpgrateSql.AddRange(tempSqls);
			AddCompareIndexSql(targetTable);
		}
		
		/// <summary>
		/// Walks the wanted columns in key order and stops at the first one whose handler returns
		/// true. Reasons already recorded for earlier columns stay in _WhyUpgrate. Columns present
		/// only in the existing table are never visited, so nothing here drops them.
		/// </summary>
		private bool CompareColumnNeedMoveTable(SpTableSchema targetTable, List<string> tempSqls, string columnCollationName)
		{
			bool needMoveTable = false;
			foreach (KeyValuePair<string, TableColumnDef> item in this.ColumnDefs)
			{
				TableColumnDef sourceColumn = item.Value;
				SpTableColumnModel targetColumn = null;
				// Works because both sides key by upper-cased name; a miss leaves targetColumn
				// null and routes the column to the new-column path.
				targetTable.ColumnDefs.TryGetValue(item.Key, out targetColumn);
				needMoveTable = ((targetColumn == null) ? this.GenerateNewColumnSql(sourceColumn, tempSqls, columnCollationName) : this.GenerateOldColumnSql(sourceColumn, targetColumn, tempSqls, columnCollationName));
				if (needMoveTable)
				{
					break;
				}
			}
			return needMoveTable;
		}
		
		/// <summary>
		/// A missing column that belongs to the primary key can't simply be added, so it asks for a
		/// rebuild. Otherwise it queues an ADD and, for a non-identity type that has default SQL,
		/// an UPDATE setting every existing row to that default.
		/// </summary>
		private bool GenerateNewColumnSql(TableColumnDef sourceColumn, List<string> tempSqls, string columnCollationName)
		{
			if (IsPrimaryKeyField(sourceColumn.Column_Name))
			{
				_WhyUpgrate.Add("MoveTable: " + sourceColumn.Column_Name + " is not exist and is primary key");
				return true;
			}
			_AddUpgrateSql("Alter Table " + TableName + " Add " + sourceColumn.GetSingleColumnSQL(includeDefalult: true, columnCollationName), tempSqls);
			if (!sourceColumn.TypeName.Contains("identity"))
			{
				string defaultSql = TableColumnDef.GetDefaultSql(sourceColumn.Default, sourceColumn.TypeName);
				if (defaultSql != null)
				{
					_AddUpgrateSql("Update " + TableName + " SET " + sourceColumn.ColumnName + "=" + defaultSql, tempSqls);
				}
			}
			_WhyUpgrate.Add("New: " + sourceColumn.Column_Name);
			return false;
		}
		
		/// <summary>
		/// A type or default difference always forces a rebuild. Length, scale or nullability
		/// differences are altered in place unless the column is in the primary key. The ALTER
		/// leaves out the default, which can't differ here because a default difference has already
		/// returned.
		/// </summary>
		private bool GenerateOldColumnSql(TableColumnDef sourceColumn, SpTableColumnModel targetColumn, List<string> tempSqls, string columnCollationName)
		{
			if (sourceColumn.IsDiffType(targetColumn))
			{
				_WhyUpgrate.Add(string.Concat(new string[]
				{
					"MoveTable: ",
					sourceColumn.Column_Name,
					" isDiffType ",
					sourceColumn.TypeName,
					" ",
					targetColumn.GetTypeName()
				}));
				return true;
			}
			if (sourceColumn.IsDiffDefault(targetColumn))
			{
				_WhyUpgrate.Add(string.Concat(new string[]
				{
					"MoveTable: ",
					sourceColumn.Column_Name,
					" IsDiffDefault ",
					TableColumnDef.GetDefaultSql(sourceColumn.Default, sourceColumn.TypeName),
					" ",
					TableColumnDef.GetDefaultSql(targetColumn.Column_Def, targetColumn.GetTypeName())
				}));
				return true;
			}
			if (sourceColumn.IsDiffLength(targetColumn) || sourceColumn.IsDiffScale(targetColumn) || sourceColumn.IsDiffNullable(targetColumn))
			{
				if (IsPrimaryKeyField(sourceColumn.Column_Name))
				{
					_WhyUpgrate.Add("MoveTable: " + sourceColumn.Column_Name + " IsDiffLength || IsDiffScale || IsDiffNullable and is Primary key");
					return true;
				}
				_AddUpgrateSql("Alter Table " + TableName + " Alter Column " + sourceColumn.GetSingleColumnSQL(includeDefalult: false, columnCollationName), tempSqls);
				if (sourceColumn.IsDiffLength(targetColumn))
				{
					_WhyUpgrate.Add(string.Concat(new object[]
					{
						"Alter: ",
						sourceColumn.Column_Name,
						" IsDiffLength ",
						sourceColumn.Precision
					}));
				}
				if (sourceColumn.IsDiffScale(targetColumn))
				{
					_WhyUpgrate.Add(string.Concat(new object[]
					{
						"Alter: ",
						sourceColumn.Column_Name,
						" IsDiffScale ",
						sourceColumn.Scale
					}));
				}
				if (sourceColumn.IsDiffNullable(targetColumn))
				{
					_WhyUpgrate.Add(string.Concat(new object[]
					{
						"Alter: ",
						sourceColumn.Column_Name,
						" IsDiffNullable ",
						sourceColumn.IsNullable
					}));
				}
			}
			return false;
		}
		
		/// <summary>
		/// Looks through every PRIMARYKEY definition and matches when the field name occurs
		/// anywhere in its key list string, comparing case exactly as written.
		/// </summary>
		public bool IsPrimaryKeyField(string field)
		{
			foreach (KeyValuePair<string, TableIndexDef> item in this.IndexDefs)
			{
				TableIndexDef index = item.Value;
				if (index.IndexType == TabledIndexType.PRIMARYKEY && index.Index_Keys.Contains(field))
				{
					return true;
				}
			}
			return false;
		}
		
		/// <summary>
		/// Indexes are matched by type plus upper-cased key list, not by name, so an index with the
		/// same keys under another name is left alone. Existing indexes whose upper-cased name
		/// starts with WINTON_ are left out of both passes: they are never dropped and never count
		/// as a match.
		/// </summary>
		private void AddCompareIndexSql(SpTableSchema targetTable)
		{
			IEnumerable<KeyValuePair<string, SpTableIndexModel>> targetIndexs = from f in targetTable.IndexDefs
				where !f.Key.StartsWith("WINTON_")
				select f;
			foreach (KeyValuePair<string, SpTableIndexModel> item in targetIndexs)
			{
				// An existing index with no wanted counterpart is dropped: through DROP CONSTRAINT
				// when IsConstraint reports its type as a constraint, otherwise through DROP
				// INDEX.
				if (!(from f in this.IndexDefs
					where f.Value.IndexType == item.Value.GetIndexType() && f.Value.Index_Keys.ToUpper() == item.Value.GetIndexKeys().ToUpper()
					select f).HasItem())
				{
					if (TableIndexDef.IsConstraint(item.Value.GetIndexType()))
					{
						_AddUpgrateSql("Alter Table " + targetTable.TableName + " Drop Constraint " + item.Key);
					}
					else
					{
						_AddUpgrateSql("Drop Index " + item.Key + " on " + targetTable.TableName);
					}
				}
			}
			// A wanted index with no existing counterpart is created through the same type switch
			// used for a new table.
			foreach (KeyValuePair<string, TableIndexDef> item2 in this.IndexDefs)
			{
				if (!(from f in targetIndexs
					where item2.Value.IndexType == f.Value.GetIndexType() && item2.Value.Index_Keys.ToUpper() == f.Value.GetIndexKeys().ToUpper()
					select f).HasItem())
				{
					this.AddCreateIndexByType(item2.Value);
				}
			}
		}

		/// <summary>
		/// Queue order matters: the old table's indexes are dealt with first, then the table is
		/// renamed aside, a fresh table and its indexes are created under the wanted name, rows are
		/// copied across, and the renamed table is dropped.
		/// </summary>
		public void AddMoveTableSql(SpTableSchema targetTable, string columnCollationName)
		{
			string oldTableName = this.TableName + "_" + TypeExtension.GetTimestamp(DateTime.Now);
			// Identity is judged from the wanted columns, not the existing ones, because the
			// INSERT targets the new table.
			bool hasIdentity = this.ColumnDefs.Values.Any(c => c.TypeName != null && c.TypeName.Contains("identity"));
			foreach (KeyValuePair<string, SpTableIndexModel> item in targetTable.IndexDefs)
			{
				SpTableIndexModel index = item.Value;
				switch (index.GetIndexType())
				{
				case TabledIndexType.PRIMARYKEY:
					// The primary key is renamed rather than dropped. Its constraint name is then
					// free for the new table's primary key, and the old table keeps a key until it
					// is dropped.
					this._AddUpgrateSql("exec sp_rename @objname=" + index.Index_Name + ", @newname=" + index.Index_Name + "_" + TypeExtension.GetTimestamp(DateTime.Now));
					break;
				case TabledIndexType.UNIQUEKEY:
					this._AddUpgrateSql("Alter Table " + targetTable.TableName + " Drop Constraint " + item.Key);
					break;
				// Both UNIQUE and INDEX types land here as DROP INDEX.
				default:
					this._AddUpgrateSql("Drop Index " + item.Key + " on " + targetTable.TableName);
					break;
				}
			}
			// Done after the index statements, so their table references still use the existing
			// name.
			this._AddUpgrateSql("exec sp_rename @objname=" + this.TableName + ", @newname=" + oldTableName);
			this.GenerateNewTableSql(columnCollationName);
			// Identity insert is switched on only when the rebuilt table has an identity column,
			// so copied identity values are kept as they are.
			if (hasIdentity)
			{
				this._AddUpgrateSql("SET IDENTITY_INSERT " + this.TableName + " ON");
			}
			this._AddUpgrateSql(this.GetInsertIntoSql(oldTableName, targetTable));
			this._AddUpgrateSql("Drop Table " + oldTableName);
			if (hasIdentity)
			{
				this._AddUpgrateSql("SET IDENTITY_INSERT " + this.TableName + " OFF");
			}
		}
		
		/// <summary>
		/// Builds an INSERT INTO ... SELECT from the old table, in wanted-column order. Columns
		/// found in the old table select themselves; new ones select their default SQL, or null
		/// when there is none. With wanted A, B, C, only A and C in old table T_x, and B lacking a
		/// default, it yields Insert Into T (A,B,C) select A,null,C from T_x, with names as
		/// ColumnName writes them.
		/// </summary>
		private string GetInsertIntoSql(string sourceTable, SpTableSchema targetTable)
		{
			StringBuilder preCaluse = new StringBuilder();
			StringBuilder caluse = new StringBuilder();
			int total = this.ColumnDefs.Count;
			int i = 0;
			foreach (KeyValuePair<string, TableColumnDef> item in this.ColumnDefs)
			{
				TableColumnDef sourceColumn = item.Value;
				SpTableColumnModel targetColumn = null;
				targetTable.ColumnDefs.TryGetValue(item.Key, out targetColumn);
				i++;
				if (targetColumn == null)
				{
					string sql = TableColumnDef.GetDefaultSql(sourceColumn.Default, sourceColumn.TypeName);
					if (sql == null)
					{
						sql = "null";
					}
					caluse.Append(sql);
				}
				else
				{
					caluse.Append(sourceColumn.ColumnName);
				}
				preCaluse.Append(sourceColumn.ColumnName);
				if (i != total)
				{
					caluse.Append(",");
					preCaluse.Append(",");
				}
			}
			return string.Concat(new string[]
			{
				"Insert Into ",
				this.TableName,
				" (",
				preCaluse.ToString(),
				") select ",
				caluse.ToString(),
				" from ",
				sourceTable
			});
		}
	}
	/// <summary>
	/// mssql 当前数据库中的每张表的列信息
	/// </summary>
	public class SpTableColumnModel
	{
		/// <summary>
		/// COLUMN_NAME
		/// </summary>
		public string Column_Name
		{
			get;
			set;
		}
		
		/// <summary>
		/// Wraps the name in square brackets, e.g. Order becomes [Order], so reserved words and
		/// spaces still work in generated SQL.
		/// </summary>
		public string ColumnName
		{
			get
			{
				return "[" + this.Column_Name + "]";
			}
		}
		
		/// <summary>
		/// 是否为空
		/// </summary>
		public string Is_Nullable
		{
			get;
			set;
		}
		/// <summary>
		/// Is_Nullable = YES
		/// </summary>
		public bool? IsNullable
		{
			// Compares Is_Nullable to YES ignoring case; any other text gives false, never null.
			get
			{
				return new bool?(this.Is_Nullable.ToUpper() == "YES");
			}
		}
		/// <summary>
		/// 长度
		/// </summary>
		public int? Precision
		{
			get;
			set;
		}
		/// <summary>
		/// 精度
		/// </summary>
		public int? Scale
		{
			get;
			set;
		}
		
		/// <summary>
		/// 数字类型
		/// </summary>
		public int Data_Type
		{
			get;
			set;
		}
		
		/// <summary>
		/// 类型名称
		/// </summary>
		public string Type_Name
		{
			get;
			set;
		}
		
		/// <summary>
		/// 类型字符串
		/// </summary>
		public string GetTypeName()
		{
			// Maps the numeric Data_Type to a type name. Code 4 and any code not listed fall back
			// to Type_Name, which is the only route by which a name containing identity can come
			// out.
			switch (Data_Type)
			{
			case 1:
				return "char";
			case 3:
				return "decimal";
			case 4:
				return this.Type_Name;
			case 5:
				return "smallint";
			case 6:
				return "float";
			case 7:
				return "real";
			case 11:
				return "datetime";
			case 12:
				return "varchar";
			case -11:
				return "uniqueidentifier";
			case -9:
				return "nvarchar";
			case -8:
				return "nchar";
			case -7:
				return "bit";
			case -6:
				return "tinyint";
			case -4:
				return "image";
			case -2:
				return "binary";
			case -1:
				return "text";
			}
			return this.Type_Name;
		}
		/// <summary>
		/// 默认值
		/// </summary>
		public string Column_Def
		{
			get;
			set;
		}
		
		/// <summary>
		/// True when the type name contains identity, which can only come through the Type_Name
		/// fallback in GetTypeName.
		/// </summary>
		public bool IsIdentity()
		{
			return this.GetTypeName().Contains("identity");
		}

	}
	/// <summary>
	/// mssql 当前数据库中的每张表序列信息
	/// </summary>
	public class SpTableIndexModel
	{
		public string Index_Name
		{
			get;
			set;
		}
		
		public string Index_Keys
		{
			get;
			set;
		}
		
		public string Index_Description
		{
			get;
			set;
		}
		
		/// <summary>
		/// Turns the stored (-) marker into DESC, e.g. Id,Created(-) becomes Id,Created DESC, so
		/// existing keys compare and print in the same form as wanted Index_Keys.
		/// </summary>
		public string GetIndexKeys()
		{
			return this.Index_Keys.Replace("(-)", " DESC");
		}
		
		/// <summary>
		/// NONCLUSTERED is checked first because it contains CLUSTERED; an empty or blank
		/// description counts as not clustered.
		/// </summary>
		public bool IsClustered()
		{
			if (this.Index_Description.IsNullOrTrimEmpty())
			{
				return false;
			}
			string descUpper = this.Index_Description.ToUpper();
			if (descUpper.Contains("NONCLUSTERED"))
			{
				return false;
			}
			if (descUpper.Contains("CLUSTERED"))
			{
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// UNIQUE KEY must be tested before UNIQUE, which it contains. An empty description, or one
		/// matching none of the phrases, gives INDEX.
		/// </summary>
		public TabledIndexType GetIndexType()
		{
			if (this.Index_Description.IsNullOrTrimEmpty())
			{
				return TabledIndexType.INDEX;
			}
			string descUpper = this.Index_Description.ToUpper();
			if (descUpper.Contains("PRIMARY KEY"))
			{
				return TabledIndexType.PRIMARYKEY;
			}
			if (descUpper.Contains("UNIQUE KEY"))
			{
				return TabledIndexType.UNIQUEKEY;
			}
			if (descUpper.Contains("UNIQUE"))
			{
				return TabledIndexType.UNIQUE;
			}
			return TabledIndexType.INDEX;
		}
		
		public string GetIndexTypeString()
		{
			switch (this.GetIndexType())
			{
			case TabledIndexType.PRIMARYKEY:
				return "PRIMARY KEY";
			case TabledIndexType.UNIQUEKEY:
				return "UNIQUE KEY";
			case TabledIndexType.UNIQUE:
				return "UNIQUE";
			}
			return "INDEX";
		}

	}
	/// <summary>
	/// mssql 当前数据库中的每张表信息
	/// </summary>
	public class SpTableModel
	{
		public string Table_Name
		{
			get;
			set;
		}

	}
	/// <summary>
	/// mssql 当前数据库表数据
	/// </summary>
	public class SpTableSchema
	{
		public static SpTableSchema New()
		{
			return new SpTableSchema();
		}
		
		public SpTableSchema()
		{
			this.ColumnDefs = new SortedDictionary<string, SpTableColumnModel>();
			this.IndexDefs = new SortedDictionary<string, SpTableIndexModel>();
		}
		
		public string TableName
		{
			get;
			set;
		}
		
		public SpTableSchema SetTableName(string name)
		{
			this.TableName = name;
			return this;
		}
		
		public SortedDictionary<string, SpTableColumnModel> ColumnDefs
		{
			get;
			set;
		}
		
		/// <summary>
		/// Upper-cases the key as DbTableSchema does, so the diff can look existing columns up with
		/// its own keys.
		/// </summary>
		public SpTableSchema AddColumn(SpTableColumnModel def)
		{
			this.ColumnDefs.Add(def.Column_Name.ToUpper(), def);
			return this;
		}
		
		public SortedDictionary<string, SpTableIndexModel> IndexDefs
		{
			get;
			set;
		}
		
		/// <summary>
		/// Same upper-cased keying as columns; AddCompareIndexSql's WINTON_ prefix test runs
		/// against these keys.
		/// </summary>
		public SpTableSchema AddIndex(SpTableIndexModel def)
		{
			this.IndexDefs.Add(def.Index_Name.ToUpper(), def);
			return this;
		}
		
		/// <summary>
		/// Returns at the first identity column; a table with no columns gives false.
		/// </summary>
		public bool HasIdentityField()
		{
			foreach (KeyValuePair<string, SpTableColumnModel> item in this.ColumnDefs)
			{
				if (item.Value.IsIdentity())
				{
					return true;
				}
			}
			return false;
		}
		
		/// <summary>
		/// Produces C# source for a GetTableSchema method that rebuilds this table through
		/// DbTableSchema calls: one AddColumn chain per column, then one index call per index, each
		/// in key order. Types with no setter get the text "not support" and the type name instead
		/// of a call, so those lines need editing by hand.
		/// </summary>
		public string GetTableSchemaTemplate()
		{
			StringBuilder sb = StringBuilderCache.Get();
			sb.AppendLine("public DbTableSchema GetTableSchema()");
			sb.AppendLine("{");
			sb.AppendLine("    var table = DbTableSchema.New().SetTableName(\"" + this.TableName + "\");");
			sb.AppendLine("");
			foreach (KeyValuePair<string, SpTableColumnModel> item in this.ColumnDefs)
			{
				SpTableColumnModel i = item.Value;
				string columnTemplate = "    table.AddColumn(\"" + i.Column_Name + "\")";
				string typeName = i.GetTypeName();
				switch (typeName)
				{
				case "char":
					columnTemplate += "\r\n        .SetTypeChar("+ i.Precision + ")";
					break;
				case "decimal":
					columnTemplate += "\r\n        .SetTypeDecimal()";
					break;
				case "int":
					columnTemplate += "\r\n        .SetTypeInt()";
					break;
				case "int identity":
					columnTemplate = columnTemplate + "\r\n        not support " + i.GetTypeName();
					break;
				case "smallint":
					columnTemplate += "\r\n        .SetTypeSmallInt()";
					break;
				case "float":
					columnTemplate += "\r\n        .SetTypeFloat()";
					break;
				case "real":
					columnTemplate += "\r\n        .SetTypeReal()";
					break;
				case "datetime":
					columnTemplate += "\r\n        .SetTypeDatetime()";
					break;
				case "varchar":
					columnTemplate += "\r\n        .SetTypeVarChar(" + i.Precision + ")";
					break;
				case "text":
					columnTemplate += "\r\n        .SetTypeText()";
					break;
				case "binary":
					columnTemplate = columnTemplate + "\r\n        not support " + i.GetTypeName();
					break;
				case "image":
					columnTemplate += "\r\n        .SetTypeImage()";
					break;
				case "tinyint":
					columnTemplate = columnTemplate + "\r\n        not support " + i.GetTypeName();
					break;
				case "bit":
					columnTemplate += "\r\n        .SetTypeBit()";
					break;
				case "nchar":
					columnTemplate += "\r\n        .SetTypeNChar(" + i.Precision + ")";
					break;
				case "nvarchar":
					columnTemplate += "\r\n        .SetTypeNVarChar(" + i.Precision + ")";
					break;
				case "uniqueidentifier":
					columnTemplate += "\r\n        .SetTypeUniqueidentifier()";
					break;
				default:
					columnTemplate = columnTemplate + "\r\n        not support " + i.GetTypeName();
					break;
				}
				if (i.IsNullable.IsFalse())
				{
					columnTemplate += "\r\n        .SetNotNull()";
				}
				string defaultSql = TableColumnDef.GetDefaultSql(i.Column_Def, i.GetTypeName());
				// A decimal with no default gets default 0 unless the table name passes IsBwTable;
				// e.g. a decimal column with no Column_Def in table ORDERS emits SetDefault with
				// FixDefault applied to "0".
				if (defaultSql == null && !this.IsBwTable(this.TableName) && i.GetTypeName() == "decimal")
				{
					defaultSql = "0";
				}
				if (defaultSql != null)
				{
					columnTemplate = columnTemplate + "\r\n        .SetDefault(\"" + TableColumnDef.FixDefault(defaultSql) + "\")";
				}
				columnTemplate += ";";
				sb.AppendLine(columnTemplate);
				sb.AppendLine("");
			}
			foreach (KeyValuePair<string, SpTableIndexModel> item2 in this.IndexDefs)
			{
				SpTableIndexModel index = item2.Value;
				string indexTemplate = "";
				switch (index.GetIndexType())
				{
				case TabledIndexType.PRIMARYKEY:
					// Clustered is the default for AddPrimaryKey, so only a non-clustered key
					// writes the extra false argument.
					indexTemplate = index.IsClustered() ? "    table.AddPrimaryKey(\"" + item2.Key + "\", \"" + index.GetIndexKeys() + "\")" : ("    table.AddPrimaryKey(\"" + item2.Key + "\", \"" + index.GetIndexKeys() + "\", false)");
					break;
				case TabledIndexType.UNIQUEKEY:
					indexTemplate = "    table.AddUniqueKey(\"" + item2.Key + "\", \"" + index.GetIndexKeys() + "\")";
					break;
				case TabledIndexType.UNIQUE:
					indexTemplate = "    table.AddUnique(\"" + item2.Key + "\", \"" + index.GetIndexKeys() + "\")";
					break;
				case TabledIndexType.INDEX:
					indexTemplate = "    table.AddIndex(\"" + item2.Key + "\", \"" + index.GetIndexKeys() + "\")";
					break;
				}
				// For non-key indexes, clustering is written as a separate SetIsClustered call.
				if (index.GetIndexType() != TabledIndexType.PRIMARYKEY && index.IsClustered())
				{
					indexTemplate += "\r\n         .SetIsClustered()";
				}
				indexTemplate += ";";
				sb.AppendLine(indexTemplate);
				sb.AppendLine("");
			}
			sb.AppendLine("    return table;");
			sb.AppendLine("}");
			return StringBuilderCache.ToStringRecycle(sb);
		}
		
		/// <summary>
		/// Upper-cases the name, then matches either a WBI prefix or one of a fixed set of exact
		/// names.
		/// </summary>
		private bool IsBwTable(string tableName)
		{
			tableName = tableName.ToUpper();
			return tableName.StartsWith("WBI") || tableName == "WBWCSSD" || tableName == "WBWDHTX" || tableName == "WBWIMGE" || tableName == "WBWRQIT" || tableName == "WEPSASR" || tableName == "WLOG" || tableName == "WPOARDE" || tableName == "WPOBMSG" || tableName == "WPOJSOB" || tableName == "WPOJSRH" || tableName == "WPOJSRT" || tableName == "WPOJSSL" || tableName == "WPOJSSR" || tableName == "WPOPDQB";
		}

	}
}
