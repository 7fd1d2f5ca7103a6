// Stand-in for SharpMap (SharpMap.Data FeatureDataSet, FeatureDataTable, FeatureDataRow): the
// DataSet/DataTable/DataRow classes that carry a feature's attributes together with its geometry.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using GeoAPI.Geometries;

namespace SharpMap.Data
{
    /// <summary>A data set of feature tables.</summary>
    [Serializable]
    public class FeatureDataSet : DataSet
    {
        [NonSerialized] FeatureTableCollection tables;

        /// <summary>The feature tables of the set.</summary>
        public new FeatureTableCollection Tables
        {
            get { return tables ?? (tables = new FeatureTableCollection(base.Tables)); }
        }
    }

    /// <summary>The tables of a FeatureDataSet, seen as FeatureDataTables.</summary>
    public class FeatureTableCollection : IEnumerable<FeatureDataTable>
    {
        readonly DataTableCollection tables;

        internal FeatureTableCollection(DataTableCollection tables) { this.tables = tables; }

        public int Count { get { return tables.Count; } }
        public FeatureDataTable this[int index] { get { return (FeatureDataTable)tables[index]; } }

        /// <summary>Adds the table; a second table with the same name gets a numbered name.</summary>
        public void Add(FeatureDataTable table)
        {
            if (table.DataSet != null) table = table.Copy();
            if (tables.Contains(table.TableName))
            {
                string baseName = table.TableName;
                int n = 1;
                while (tables.Contains(baseName + n)) n++;
                table.TableName = baseName + n;
            }
            tables.Add(table);
        }

        public IEnumerator<FeatureDataTable> GetEnumerator()
        {
            foreach (DataTable t in tables) yield return (FeatureDataTable)t;
        }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>A table of features: attribute columns, and a geometry on each row.</summary>
    [Serializable]
    public class FeatureDataTable : DataTable, IEnumerable
    {
        public FeatureDataTable() { }
        public FeatureDataTable(string tableName) : base(tableName) { }

        /// <summary>A table with the columns (not the rows) of the given table.</summary>
        public FeatureDataTable(DataTable table) : base(table.TableName)
        {
            foreach (DataColumn c in table.Columns)
                Columns.Add(new DataColumn(c.ColumnName, c.DataType, c.Expression, c.ColumnMapping));
        }

        /// <summary>Number of rows.</summary>
        public int Count { get { return Rows.Count; } }

        public FeatureDataRow this[int index] { get { return (FeatureDataRow)Rows[index]; } }

        public new FeatureDataRow NewRow() { return (FeatureDataRow)base.NewRow(); }

        public void AddRow(FeatureDataRow row) { Rows.Add(row); }

        /// <summary>An empty table with the same columns.</summary>
        public new FeatureDataTable Clone() { return (FeatureDataTable)base.Clone(); }

        /// <summary>A table with the same columns and copies of the rows (geometries included).</summary>
        public new FeatureDataTable Copy()
        {
            var copy = Clone();
            foreach (FeatureDataRow row in Rows)
            {
                var r = copy.NewRow();
                r.ItemArray = row.ItemArray;
                r.Geometry = row.Geometry;
                copy.AddRow(r);
            }
            return copy;
        }

        protected override DataTable CreateInstance() { return new FeatureDataTable(); }
        protected override Type GetRowType() { return typeof(FeatureDataRow); }
        protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new FeatureDataRow(builder); }

        /// <summary>Enumerates the rows as FeatureDataRows.</summary>
        public IEnumerator GetEnumerator() { return Rows.GetEnumerator(); }
    }

    /// <summary>A feature: attribute values and a geometry.</summary>
    public class FeatureDataRow : DataRow
    {
        protected internal FeatureDataRow(DataRowBuilder builder) : base(builder) { }

        public IGeometry Geometry { get; set; }

        public new FeatureDataTable Table { get { return (FeatureDataTable)base.Table; } }
    }
}
