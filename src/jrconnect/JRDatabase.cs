/*
 * Holds schema metadata: a Table pairs a name with its Field entries, and each Field describes one
 * column by table, column name, type name, nullability flag and numeric data type.
 */
namespace jrconnect
{
    class Table
    {
        public string Name;
        public Field[] Fields;
        public Table(string name, Field[] fields)
        {
            this.Name = name;
            this.Fields = fields;
        }
        public override string ToString() => $"{Name} [{Fields.Length}]";
    }

    class Field
    {
        public string TABLE_NAME;
        public string COLUMN_NAME;
        public string TYPE_NAME;
        public byte NULLABLE;
        public int DATA_TYPE;
        public override string ToString() => Name + " " + TYPE_NAME;

        public string Name => COLUMN_NAME;
    }
}
