/*
 * Describes one index or key constraint through chained setters and supplies the keywords used to
 * render it, such as PRIMARY KEY and CLUSTERED or NONCLUSTERED.
 */
using System;

namespace Winton.Core
{
    public class TableIndexDef
    {
        public static TableIndexDef New()
        {
            return new TableIndexDef();
        }


        public TableIndexDef()
        {

        }

        public string Index_Name { get; set; }
        public TableIndexDef SetIndexName(string name)
        {
            Index_Name = name;
            return this;
        }

        public string Index_Keys { get; set; }
        public TableIndexDef SetIndexKeys(string keys)
        {
            Index_Keys = keys;
            return this;
        }


        public bool? IsClustered { get; set; }
        /// <summary>
        /// Calling it with no argument marks the index clustered.
        /// </summary>
        public TableIndexDef SetIsClustered(bool? value = true)
        {
            IsClustered = value;
            return this;
        }
        public string GetClusteredString()
        {
            // Gives NONCLUSTERED unless IsClustered is true.
            return IsClustered.IsTrue() ? "CLUSTERED" : "NONCLUSTERED";
        }


        public TabledIndexType IndexType { get; set; }


        /// <summary>
        /// Set Index Type, 並且如果是 Primary Key type, 會自動 set IsClustered 為 true (如果沒被 Set 過)
        /// </summary>
        /// <param name="indexType"></param>
        /// <returns></returns>
        public TableIndexDef SetIndexType(TabledIndexType indexType)
        {
            IndexType = indexType;
            // The HasValue check keeps an earlier SetIsClustered(false), so for primary keys it
            // matters which of the two setters runs first.
            if (IndexType == TabledIndexType.PRIMARYKEY && !IsClustered.HasValue)
            {
                IsClustered = true;
            }
            return this;
        }

        public TableIndexDef SetIsPrimaryKey(string keys, bool autoClustered = true)
        {
            // SetIndexType already makes an unset primary key clustered. With autoClustered true,
            // SetIsClustered then forces true even over an earlier SetIsClustered(false), so pass
            // false to keep a nonclustered primary key.
            SetIndexType(TabledIndexType.PRIMARYKEY).SetIndexKeys(keys);
            if (autoClustered)
            {
                SetIsClustered();
            }
            return this;
        }

        public TableIndexDef SetIsIndex(string keys)
        {
          return  SetIndexType(TabledIndexType.INDEX).SetIndexKeys(keys);
        }

        public TableIndexDef SetIsUniqueKey(string keys)
        {
            return SetIndexType(TabledIndexType.UNIQUEKEY).SetIndexKeys(keys); 
        }

        public TableIndexDef SetIsUnique(string keys)
        {
            return SetIndexType(TabledIndexType.UNIQUE).SetIndexKeys(keys); 
        }

        public string GetIndexTypeString()
        {
            switch (IndexType)
            {
                case TabledIndexType.PRIMARYKEY:
                    return "PRIMARY KEY";
                case TabledIndexType.UNIQUEKEY:
                    return "UNIQUE KEY";
                case TabledIndexType.UNIQUE:
                    return "UNIQUE";
                // INDEX is also the fallback for any IndexType not listed above.
                default:
                    return "INDEX";
            }
        }

        public static bool IsConstraint(TabledIndexType indextType)
        {
            // Only PRIMARYKEY and UNIQUEKEY count as constraints; UNIQUE and INDEX do not.
            return (indextType == TabledIndexType.PRIMARYKEY || indextType == TabledIndexType.UNIQUEKEY);
        }

    }//class
}
