/*
 * Extends the WBIPICT record with static queries that read, list and delete attachment rows linked
 * to a bill through PICT700. Read queries alias PICT001, PICT002 and PICT003 as SYSTEMFILENAME,
 * FILENAME and EXT to fill the matching BillUploadImageModel result columns. Db goes through
 * DataBaseCache on every access.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data;
using Winton.Core.MicroOrm;
using Winton.Apos.Model;
using Winton.Apos.Service.Pcl.Function;

namespace Winton.Apos.Service.Model
{
    public class Wbipict : WbipictModel
    {
        public static IDataBase Db => DataBaseCache.GetDbAndOpen(ActiveRecord.DbCacheKey);

        public static List<BillUploadImageModel> GetBillAttachments<T>(Guid? k1mf800)
        {
            return Db.Where<BillUploadImageModel>(@"
SELECT *,
    PICT001 AS SYSTEMFILENAME,
    PICT002 AS FILENAME,
    PICT003 AS EXT
  FROM WBIPICT
 WHERE PICT700=@0 AND PICT700 IS NOT NULL
 ORDER BY PICT997 ASC", k1mf800);
        }

        public static List<BillUploadImageModel> GetBillAttachments(Guid? k1mf800)
        {
            // Rows come back in PICT997 order. A null k1mf800 matches no row, because PICT700 IS
            // NOT NULL excludes null links.
            return Db.Where<BillUploadImageModel>(@"
SELECT *,
    PICT001 AS SYSTEMFILENAME,
    PICT002 AS FILENAME,
    PICT003 AS EXT
  FROM WBIPICT
 WHERE PICT700=@0 AND PICT700 IS NOT NULL
 ORDER BY PICT997 ASC", k1mf800);
        }

        public static BillUploadImageModel GetBillAttachment(string pict001, Guid? k1mf800 = null)
        {
            Sql sql;
            sql = new Sql(@"
SELECT *,
    PICT001 AS SYSTEMFILENAME,
    PICT002 AS FILENAME,
    PICT003 AS EXT
  FROM WBIPICT
 WHERE PICT001=@0", pict001);
            // Without k1mf800 the row is found by PICT001 alone; with it, the row must also belong
            // to that bill.
            if (k1mf800 != null)
            {
                sql.Append(" AND PICT700=@0 AND PICT700 IS NOT NULL", k1mf800);
            }
            return Db.Find<BillUploadImageModel>(sql);
        }

        public static List<string> GetPict001s(Guid? k1mf800)
        {
            return Db.Where<string>(@"
SELECT PICT001
  FROM WBIPICT
 WHERE PICT700=@0 AND PICT700 IS NOT NULL
 ORDER BY PICT001", k1mf800);
        }

        public static void DestroyUploadImages(Guid? k1mf800)
        {
            // Removes every row linked to the bill; a null k1mf800 removes nothing.
            Db.Execute(@"
DELETE WBIPICT
 WHERE PICT700=@0 AND PICT700 IS NOT NULL", k1mf800);
        }
    }
}
