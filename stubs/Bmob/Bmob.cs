// Stand-in for the Bmob cloud database SDK (cn.bmob.io): BmobTable with its readFields/write,
// BmobInput, BmobOutput, BmobLong, and BmobUnity's Create/Find with a BmobQuery. The store's tables
// are kept in a JSON file whose path the setting FilePath gives (in memory only while it is unset),
// read on first use and written on each Create: a row is written through its table's own write and
// read back through readFields. Answers come at once, through the callback.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace cn.bmob.io
{
    public class BmobLong : IComparable
    {
        internal readonly long value;
        public BmobLong(long value) { this.value = value; }
        public int CompareTo(object o) { return value.CompareTo(((BmobLong)o).value); }
        public override string ToString() { return value.ToString(); }
    }

    public class BmobInput
    {
        readonly Dictionary<string, object> fields;
        internal BmobInput(Dictionary<string, object> fields) { this.fields = fields; }
        public BmobLong getLong(string name) { return fields.GetValueOrDefault(name) as BmobLong; }
        public string getString(string name) { return fields.GetValueOrDefault(name) as string; }
    }

    public class BmobOutput
    {
        internal readonly Dictionary<string, object> fields = new Dictionary<string, object>();
        public void Put(string name, object value) { fields[name] = value; }
    }

    public abstract class BmobTable
    {
        public virtual void readFields(BmobInput input) { }
        public virtual void write(BmobOutput output, bool all) { }
    }

    /// <summary>Which rows Find answers: those whose column equals a value, ordered by a column, highest first.</summary>
    public class BmobQuery
    {
        internal string whereColumn, orderColumn;
        internal object whereValue;
        public BmobQuery WhereEqualTo(string column, object value) { whereColumn = column; whereValue = value; return this; }
        public BmobQuery OrderByDescending(string column) { orderColumn = column; return this; }
    }

    public static class BmobUnity
    {
        static Dictionary<string, List<Dictionary<string, object>>> tables;
        static string filePath;

        /// <summary>The setting: the file the tables live in.</summary>
        public static string FilePath
        {
            get { return filePath; }
            set { filePath = value; tables = null; }
        }

        static List<Dictionary<string, object>> Table(string name)
        {
            if (tables == null) tables = Load();
            if (!tables.TryGetValue(name, out var rows)) tables[name] = rows = new List<Dictionary<string, object>>();
            return rows;
        }

        // Numbers are BmobLongs, the rest strings.
        static Dictionary<string, List<Dictionary<string, object>>> Load()
        {
            if (filePath == null || !File.Exists(filePath)) return new Dictionary<string, List<Dictionary<string, object>>>();
            return JsonSerializer.Deserialize<Dictionary<string, List<Dictionary<string, JsonElement>>>>(File.ReadAllText(filePath))
                .ToDictionary(t => t.Key, t => t.Value.Select(r => r.ToDictionary(f => f.Key,
                    f => f.Value.ValueKind == JsonValueKind.Number ? new BmobLong(f.Value.GetInt64()) : (object)f.Value.GetString())).ToList());
        }

        public static void Create(string table, BmobTable row, Action callback)
        {
            var output = new BmobOutput();
            row.write(output, true);
            Table(table).Add(output.fields);
            if (filePath != null)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(filePath)));
                File.WriteAllText(filePath, JsonSerializer.Serialize(tables.ToDictionary(t => t.Key, t => t.Value.Select(r =>
                    r.ToDictionary(f => f.Key, f => f.Value is BmobLong n ? n.value : f.Value)))));
            }
            callback();
        }

        public static void Find<T>(string table, BmobQuery query, Action<List<T>> callback) where T : BmobTable, new()
        {
            IEnumerable<Dictionary<string, object>> rows = Table(table);
            if (query.whereColumn != null) rows = rows.Where(r => Equals(r.GetValueOrDefault(query.whereColumn), query.whereValue));
            if (query.orderColumn != null) rows = rows.OrderByDescending(r => r.GetValueOrDefault(query.orderColumn));
            callback(rows.Select(r =>
            {
                T t = new T();
                t.readFields(new BmobInput(r));
                return t;
            }).ToList());
        }
    }
}
