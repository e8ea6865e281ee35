/*
 * Holds one table/field/operator/value entry as public strings, sortable by table name.
 */
using System;

namespace WinUtility
{
    public class fieldDef : IComparable<fieldDef>
    {
        public string table, field, value, oper, note, active;

        public fieldDef(string t, string f, string o, string v, string n, string a)
        {
            table = t;
            field = f;
            value = v;
            oper = o;
            note = n;
            active = a;
        }

        /// <summary>
        /// Orders only by table, using culture-sensitive comparison, so entries sharing a table
        /// compare equal.
        /// </summary>
        public int CompareTo(fieldDef fieldDefValue)
        {
            return table.CompareTo(fieldDefValue.table);
        }
    }
}
