// Stand-in for the EMR shell's framework (Com.Obvivio.PubSystem.*, not served here): written from the request forms' callers.
// The data side answers from the stand-in HIS database (see SqliteQueryMgr): each service code reads or writes the table
// its DTO stands for, the DTO's properties mapping onto the columns of the same names.
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Reflection;
using System.Text;
using Com.Obvivio.OutpatientEMR.Entity.Common;
using Com.Obvivio.PubSystem.Common.Exceptions;
using Com.Obvivio.PubSystem.Common.Handler;
using Com.Obvivio.PubSystem.Common.sqlite;
using com.obvivio.his.model.emr.ext;
using com.obvivio.his.model.extdto;
using com.obvivio.his.mzbl.model.emr.ext;

namespace Com.Obvivio.PubSystem.Common.Sevicetransfer
{
    public class OutPutData
    {
        public Hashtable BeanMap = new Hashtable();
    }

    public static class GetOutPutDataFromService
    {
        /// <summary>
        /// Saves answer the row's key, lists an ArrayList of the DTOs matching the one passed in. Test results asked
        /// for without a request number are the patient's results no request has taken yet (Sqdh00 '').
        /// </summary>
        public static object GetSelectObject(string serviceCode, object dto)
        {
            switch (serviceCode)
            {
                case "OE_BACK_SXSQ_00001": return HisTables.Save("XK_SXSQ00", dto);
                case "OE_BACK_SXSQ_00002": return HisTables.List("VW_XK_SXSQ00", dto, AuditCondition((Xk_sxsq00ExtDTO)dto));
                case "OE_BACK_SXSQ_00003": return HisTables.Save("XK_BRXX00", dto);
                case "OE_BACK_SXSQ_00004": return HisTables.List("XK_BRXX00", dto, null);
                case "OE_BACK_SXSQ_00005": return HisTables.Save("XK_SQDJG0", dto);
                case "OE_BACK_SXSQ_00006": return HisTables.List("XK_SQDJG0", dto, string.IsNullOrEmpty(((Xk_sqdjg0ExtDTO)dto).Sqdh00) ? "Sqdh00 = ''" : null);
                case "OE_BACK_SXSQ_00007": return HisTables.Save("XK_SXBLFY", dto);
                case "OE_BACK_SXSQ_00008": return HisTables.List("XK_SXBLFY", dto, null);
                case "OE_BACK_SXSQ_00009": return HisTables.List("XK_XYCK00", dto, null);
                case "OE_BACK_SQDWH_00001": return HisTables.List("YS_SQDGS0", dto, null);
                case "OE_BACK_SQDWH_00002": return HisTables.List("YS_SQDGS0", dto, null);
                case "OE_BACK_SQDWH_00003": return HisTables.Delete("YS_SQDGS0", dto);
                case "OE_BACK_SQDWH_00004": return HisTables.Save("YS_SQDGS0", dto);
            }
            throw new ServiceException("服务不存在: " + serviceCode, serviceCode);
        }

        /// <summary>The request's DTOs travel under their type names; a list comes back under the name of the DTO asked with.</summary>
        public static OutPutData GetOutPutData(string serviceCode, Hashtable table)
        {
            OutPutData data = new OutPutData();
            switch (serviceCode)
            {
                case "OE_BACK_ZHENLIAO_00030":
                    ApplyFormExtDto2 apply = (ApplyFormExtDto2)table[typeof(ApplyFormExtDto2).Name];
                    SaveContent((ArrayList)table["Ys_sqzcnrExtDTOList"], (ApplyContentExtDto)table[typeof(ApplyContentExtDto).Name], apply);
                    data.BeanMap[typeof(ApplyFormExtDto2).Name] = apply;
                    return data;
                case "OE_BACK_ZHENLIAO_00031": return Listed(table, "YS_SQZCNR");
                case "OE_BACK_ZHENLIAO_00032": return Listed(table, "YS_SQXMZL");
                case "OE_BACK_ZHENLIAO_00033":
                    long? sqid00 = ((ApplyFormExtDto2)table[typeof(ApplyFormExtDto2).Name]).Sqid00;
                    foreach (string name in new string[] { "YS_SQZCNR", "YJ_YW0000", "YS_XMSQD0" })
                    {
                        SqliteQueryMgr.getInstance().Execute("DELETE FROM " + name + " WHERE Sqid00 = @p0", sqid00);
                    }
                    return data;
                case "OE_BACK_ZHENLIAO_00036":
                    data = Listed(table, "BM_YYSFXM");
                    string zcxmbhs = ((Bm_yysfxmExtDTO)table[typeof(Bm_yysfxmExtDTO).Name]).Zcxmbhs;
                    ArrayList items = (ArrayList)data.BeanMap[typeof(Bm_yysfxmExtDTO).Name];
                    for (int i = items.Count - 1; i >= 0 && !string.IsNullOrEmpty(zcxmbhs); i--)
                    {
                        if (Array.IndexOf(zcxmbhs.Split(','), ((Bm_yysfxmExtDTO)items[i]).Zcxmbh) < 0)
                        {
                            items.RemoveAt(i);
                        }
                    }
                    return data;
                case "OE_BACK_MZBL_DZQM_00017": return Listed(table, "ZS_YSTPQM0");
            }
            throw new ServiceException("服务不存在: " + serviceCode, serviceCode);
        }

        private static OutPutData Listed(Hashtable table, string name)
        {
            OutPutData data = new OutPutData();
            foreach (DictionaryEntry entry in table)
            {
                data.BeanMap[entry.Key] = HisTables.List(name, entry.Value, null);
            }
            return data;
        }

        /// <summary>
        /// Saves the request (with its order) and its content rows: rows get the request's ids and the patient,
        /// doctor and visit fields of ext; the request's rows not in the list are removed.
        /// </summary>
        private static void SaveContent(ArrayList rows, ApplyContentExtDto ext, ApplyFormExtDto2 apply)
        {
            HisTables.Fill(apply, ext);
            ExamHandler.SaveApply(apply);
            ArrayList values = new ArrayList();
            values.Add(apply.Sqid00);
            StringBuilder kept = new StringBuilder();
            foreach (ApplyContentExtDto row in rows)
            {
                row.Sqid00 = apply.Sqid00;
                row.Sqdid0 = apply.Sqdid0;
                HisTables.Fill(row, ext);
                HisTables.Save("YS_SQZCNR", row);
                kept.Append(kept.Length > 0 ? ", @p" : " AND Sqzcid NOT IN (@p").Append(values.Count);
                values.Add(row.Sqzcid);
            }
            SqliteQueryMgr.getInstance().Execute("DELETE FROM YS_SQZCNR WHERE Sqid00 = @p0" + kept + (kept.Length > 0 ? ")" : ""), values.ToArray());
        }

        /// <summary>
        /// Shlx00 names the step a blood request list asks about (0 submitted, 1 senior doctor, 2 department head,
        /// 3 medical office) and Sfsh00 whether it is done ("1") or not.
        /// </summary>
        private static string AuditCondition(Xk_sxsq00ExtDTO dto)
        {
            if (dto.Shlx00 == null)
            {
                return null;
            }
            string column = new string[] { "Sqzt00", "Spysbh", "Kzr000", "Ywkspr" }[Convert.ToInt32(dto.Shlx00)];
            string done = column == "Sqzt00" ? "Sqzt00 = '1'" : column + " IS NOT NULL";
            return dto.Sfsh00 == "1" ? done : "NOT (" + done + ")";
        }
    }
}

namespace Com.Obvivio.PubSystem.Common.Handler
{
    public static class ExamHandler
    {
        /// <summary>
        /// Inserts or updates the request; a new one gets its id. Its order of the visit (Yjdjh0) is linked to it,
        /// or made when there is none.
        /// </summary>
        public static ApplyFormExtDto2 SaveApply(ApplyFormExtDto2 apply)
        {
            HisTables.Save("YS_XMSQD0", apply);
            if (apply.Yjdjh0 == null || SqliteQueryMgr.getInstance().Execute("UPDATE YJ_YW0000 SET Sqid00 = @p0 WHERE Yjdjh0 = @p1", apply.Sqid00, apply.Yjdjh0) == 0)
            {
                apply.Yjdjh0 = apply.Yjdjh0 ?? Convert.ToInt64(CommonHandler.getSeqValue("SQ_YJ_YW0000_YJDJH0"));
                SqliteQueryMgr.getInstance().Execute("INSERT INTO YJ_YW0000 (Yjdjh0, Sqid00, Zyghid, Zyhghh, Mzzybz, Zlxmjc, Bwmc00, Kdksbh, Kdys00, Kdrq00) "
                    + "VALUES (@p0, @p1, @p2, @p3, '0', (SELECT Zlxmjc FROM YS_SQDGS0 WHERE Sqdid0 = @p4), (SELECT Bwmc00 FROM YS_SQDGS0 WHERE Sqdid0 = @p4), @p5, @p6, @p7)",
                    apply.Yjdjh0, apply.Sqid00, apply.Zyghid ?? apply.Ghid00, apply.Ghh000, apply.Sqdid0, apply.Kdksbh, apply.Kdys00, apply.Sqrq00);
                SqliteQueryMgr.getInstance().Execute("UPDATE YS_XMSQD0 SET Yjdjh0 = @p0 WHERE Sqid00 = @p1", apply.Yjdjh0, apply.Sqid00);
            }
            return apply;
        }

        public static ApplyFormExtDto2 GetApply(long sqid00, string ghid00)
        {
            ApplyFormExtDto2 condition = new ApplyFormExtDto2();
            condition.Sqid00 = sqid00;
            condition.Ghid00 = string.IsNullOrEmpty(ghid00) ? null : (long?)Convert.ToInt64(ghid00);
            ArrayList list = HisTables.List("YS_XMSQD0", condition, null);
            return list.Count > 0 ? (ApplyFormExtDto2)list[0] : null;
        }

        public static DataTable GetApplyList(string ghid00)
        {
            return SqliteQueryMgr.getInstance().queryDataServiceOracle("SELECT Sqid00, Sqdid0, Sqdmc0, Sqrq00, Sqsj00 FROM YS_XMSQD0 WHERE Ghid00 = @p0 ORDER BY Sqid00", ghid00);
        }
    }

    /// <summary>Combo lists are read with the name and value expressions, FROM and WHERE fragments given; top above 0 limits them.</summary>
    public static class CommonHandler
    {
        public static ArrayList getComboxList(string nameCol, string valueCol, string from, string where, string p1, string p2, int top)
        {
            ArrayList list = new ArrayList();
            foreach (DataRow row in SqliteQueryMgr.getInstance().queryDataServiceOracle("select " + nameCol + ", " + valueCol + " from " + from + " " + where + (top > 0 ? " limit " + top : "")).Rows)
            {
                list.Add(new NameValueEntity(Convert.ToString(row[0]), Convert.ToString(row[1])));
            }
            return list;
        }

        public static ArrayList getComboxList(string p1, string p2, string nameCol, string valueCol, string from, string where)
        {
            return getComboxList(nameCol, valueCol, from, where, p1, p2, 0);
        }

        public static ArrayList getComboxList(string p1, string p2, string nameCol, string valueCol, string from, string where, string p3, string p4, int top)
        {
            return getComboxList(nameCol, valueCol, from, where, p1, p2, top);
        }

        /// <summary>The next value of a sequence of XT_SEQ.</summary>
        public static object getSeqValue(string seqName)
        {
            if (SqliteQueryMgr.getInstance().Execute("UPDATE XT_SEQ SET Seqval = Seqval + 1 WHERE Seqnam = @p0", seqName) == 0)
            {
                throw new ServiceException("序列不存在: " + seqName, seqName);
            }
            return Convert.ToInt64(SqliteQueryMgr.getInstance().queryDataServiceOracle("SELECT Seqval FROM XT_SEQ WHERE Seqnam = @p0", seqName).Rows[0][0]);
        }
    }
}

namespace Com.Obvivio.PubSystem.Common.sqlite
{
    /// <summary>
    /// The stand-in HIS database: SQLite through Mono's own provider (Mono.Data.Sqlite over the system libsqlite3).
    /// The first use makes it in a new temporary folder from HisDatabase/schema.sql and seed.sql beside the program,
    /// so every run begins from the seed. A statement the data refuses throws ServiceException.
    /// </summary>
    public class SqliteQueryMgr
    {
        private static SqliteQueryMgr instance;
        private readonly string folder = Path.Combine(Path.GetTempPath(), "his-" + Guid.NewGuid().ToString("N"));
        private readonly DbConnection connection;

        private SqliteQueryMgr()
        {
            Directory.CreateDirectory(folder);
            connection = DbProviderFactories.GetFactory("Mono.Data.Sqlite").CreateConnection();
            connection.ConnectionString = "Data Source=" + Path.Combine(folder, "his.db");
            connection.Open();
            string scripts = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "HisDatabase");
            Execute(File.ReadAllText(Path.Combine(scripts, "schema.sql")));
            Execute(File.ReadAllText(Path.Combine(scripts, "seed.sql")));
            AppDomain.CurrentDomain.DomainUnload += delegate { Remove(); };
            AppDomain.CurrentDomain.ProcessExit += delegate { Remove(); };
        }

        public static SqliteQueryMgr getInstance()
        {
            lock (typeof(SqliteQueryMgr))
            {
                if (instance == null)
                {
                    instance = new SqliteQueryMgr();
                }
                return instance;
            }
        }

        /// <summary>Drops this run's database: the next use starts again from the seed.</summary>
        public static void resetInstance()
        {
            lock (typeof(SqliteQueryMgr))
            {
                if (instance != null)
                {
                    instance.Remove();
                    instance = null;
                }
            }
        }

        /// <summary>Runs the SQL as given; values, where given, bind to @p0, @p1, ….</summary>
        public DataTable queryDataServiceOracle(string sql, params object[] values)
        {
            DataTable table = new DataTable();
            Run(sql, values, delegate(DbCommand command)
            {
                using (DbDataReader reader = command.ExecuteReader())
                {
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        table.Columns.Add(reader.GetName(i), typeof(object));
                    }
                    object[] row = new object[reader.FieldCount];
                    while (reader.Read())
                    {
                        reader.GetValues(row);
                        table.Rows.Add(row);
                    }
                }
            });
            return table;
        }

        internal int Execute(string sql, params object[] values)
        {
            int count = 0;
            Run(sql, values, delegate(DbCommand command) { count = command.ExecuteNonQuery(); });
            return count;
        }

        private void Run(string sql, object[] values, Action<DbCommand> action)
        {
            lock (this)
            {
                using (DbCommand command = connection.CreateCommand())
                {
                    command.CommandText = sql;
                    for (int i = 0; values != null && i < values.Length; i++)
                    {
                        DbParameter parameter = command.CreateParameter();
                        parameter.ParameterName = "@p" + i;
                        parameter.Value = values[i] ?? DBNull.Value;
                        command.Parameters.Add(parameter);
                    }
                    try
                    {
                        action(command);
                    }
                    catch (DbException ex)
                    {
                        throw new ServiceException(ex.Message, sql);
                    }
                }
            }
        }

        private void Remove()
        {
            lock (this)
            {
                connection.Dispose();
                if (Directory.Exists(folder))
                {
                    Directory.Delete(folder, true);
                }
            }
        }
    }

    /// <summary>Reads and writes DTOs as rows of the table they stand for, by the table's columns and primary key.</summary>
    internal static class HisTables
    {
        private static readonly Hashtable columns = new Hashtable(StringComparer.OrdinalIgnoreCase);

        /// <summary>Rows whose columns equal the DTO's non-empty properties; a property X01/X02 with a column X00 is its from/to bound.</summary>
        public static ArrayList List(string table, object filter, string condition)
        {
            ArrayList values = new ArrayList();
            StringBuilder where = new StringBuilder(" WHERE 1 = 1");
            if (condition != null)
            {
                where.Append(" AND ").Append(condition);
            }
            foreach (PropertyInfo property in filter.GetType().GetProperties())
            {
                object value = property.GetValue(filter, null);
                string name = property.Name;
                string compare = " = ";
                if (!Columns(table).ContainsKey(name) && (name.EndsWith("01") || name.EndsWith("02")))
                {
                    compare = name.EndsWith("01") ? " >= " : " <= ";
                    name = name.Substring(0, name.Length - 2) + "00";
                }
                if (value != null && !"".Equals(value) && Columns(table).ContainsKey(name))
                {
                    where.Append(" AND ").Append(name).Append(compare).Append("@p").Append(values.Count);
                    values.Add(value);
                }
            }
            ArrayList list = new ArrayList();
            foreach (DataRow row in SqliteQueryMgr.getInstance().queryDataServiceOracle("SELECT * FROM " + table + where + " ORDER BY rowid", values.ToArray()).Rows)
            {
                object dto = Activator.CreateInstance(filter.GetType());
                foreach (DataColumn column in row.Table.Columns)
                {
                    PropertyInfo property = Property(dto, column.ColumnName);
                    if (property != null && row[column] != DBNull.Value)
                    {
                        Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                        property.SetValue(dto, type == typeof(byte[]) ? row[column] : Convert.ChangeType(row[column], type), null);
                    }
                }
                list.Add(dto);
            }
            return list;
        }

        /// <summary>
        /// Opflag "1" inserts, "2" updates the non-null columns, "3" deletes; without one a row that exists is
        /// updated, else inserted, a missing single key taken from the sequence SQ_table_key. Answers the key.
        /// </summary>
        public static object Save(string table, object dto)
        {
            PropertyInfo flag = dto.GetType().GetProperty("Opflag");
            string opflag = flag == null ? null : (string)flag.GetValue(dto, null);
            ArrayList key = Key(table);
            PropertyInfo first = Property(dto, (string)key[0]);
            if (opflag == "3")
            {
                return Delete(table, dto);
            }
            if (opflag == null && key.Count == 1 && first.GetValue(dto, null) == null)
            {
                object next = CommonHandler.getSeqValue("SQ_" + table + "_" + ((string)key[0]).ToUpper());
                first.SetValue(dto, Convert.ChangeType(next, Nullable.GetUnderlyingType(first.PropertyType) ?? first.PropertyType), null);
                opflag = "1";
            }
            ArrayList values = new ArrayList();
            string where = Where(table, dto, values);
            if (opflag == null)
            {
                opflag = SqliteQueryMgr.getInstance().queryDataServiceOracle("SELECT 1 FROM " + table + where, values.ToArray()).Rows.Count > 0 ? "2" : "1";
            }
            StringBuilder names = new StringBuilder();
            StringBuilder sets = new StringBuilder();
            foreach (string column in Columns(table).Values)
            {
                PropertyInfo property = Property(dto, column);
                object value = property == null ? null : property.GetValue(dto, null);
                if (value != null && (opflag == "1" || !key.Contains(column)))
                {
                    names.Append(names.Length > 0 ? ", " : "").Append(column);
                    sets.Append(sets.Length > 0 ? ", " : "").Append(opflag == "1" ? "" : column + " = ").Append("@p").Append(values.Count);
                    values.Add(value);
                }
            }
            if (opflag == "1")
            {
                SqliteQueryMgr.getInstance().Execute("INSERT INTO " + table + " (" + names + ") VALUES (" + sets + ")", values.ToArray());
            }
            else if (sets.Length > 0)
            {
                SqliteQueryMgr.getInstance().Execute("UPDATE " + table + " SET " + sets + where, values.ToArray());
            }
            return first.GetValue(dto, null);
        }

        public static object Delete(string table, object dto)
        {
            ArrayList values = new ArrayList();
            SqliteQueryMgr.getInstance().Execute("DELETE FROM " + table + Where(table, dto, values), values.ToArray());
            return null;
        }

        /// <summary>Copies source's non-null properties into target's empty ones of the same name and type.</summary>
        public static void Fill(object target, object source)
        {
            foreach (PropertyInfo property in source.GetType().GetProperties())
            {
                PropertyInfo into = target.GetType().GetProperty(property.Name);
                if (into != null && into.PropertyType == property.PropertyType && into.GetValue(target, null) == null)
                {
                    into.SetValue(target, property.GetValue(source, null), null);
                }
            }
        }

        private static string Where(string table, object dto, ArrayList values)
        {
            StringBuilder where = new StringBuilder();
            foreach (string column in Key(table))
            {
                where.Append(where.Length == 0 ? " WHERE " : " AND ").Append(column).Append(" = @p").Append(values.Count);
                values.Add(Property(dto, column).GetValue(dto, null));
            }
            return where.ToString();
        }

        private static PropertyInfo Property(object dto, string name)
        {
            return dto.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
        }

        /// <summary>The table's columns (any case to the declared name), from the database itself.</summary>
        private static Hashtable Columns(string table)
        {
            lock (columns)
            {
                if (!columns.ContainsKey(table))
                {
                    Hashtable names = new Hashtable(StringComparer.OrdinalIgnoreCase);
                    foreach (DataRow row in SqliteQueryMgr.getInstance().queryDataServiceOracle("PRAGMA table_info(" + table + ")").Rows)
                    {
                        names[row["name"]] = row["name"];
                    }
                    columns[table] = names;
                }
                return (Hashtable)columns[table];
            }
        }

        private static ArrayList Key(string table)
        {
            SortedList key = new SortedList();
            foreach (DataRow row in SqliteQueryMgr.getInstance().queryDataServiceOracle("PRAGMA table_info(" + table + ")").Rows)
            {
                if (Convert.ToInt32(row["pk"]) > 0)
                {
                    key.Add(Convert.ToInt32(row["pk"]), row["name"]);
                }
            }
            return new ArrayList(key.Values);
        }
    }
}
