/*
 * Declares three shared static Hashtable fields, each null until assigned.
 */
using System.Collections;

internal class ResourceTables {

    internal static Hashtable FirstTable;

    internal static Hashtable SecondTable;

    internal static Hashtable ThirdTable;

}
