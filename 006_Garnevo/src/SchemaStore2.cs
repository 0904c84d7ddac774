/*
 * Schema store whose static constructor starts one DispatcherTimer shared by the type, raising
 * OnTimerTick every 226 ms on the dispatcher of the thread that first uses the type.
 */
using ___codefort;
using System;
using System.Windows.Threading;
using Garnevo.Utilities.XmlSerialization;

[ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "SchemaStore")]
internal partial class SchemaStore2 : SchemaStoreBase2
{
    static SchemaStore2()
    {
        timer = new DispatcherTimer();
        timer.Interval = TimeSpan.FromMilliseconds(226d);
        timer.Tick += OnTimerTick;
        timer.Start();
    }

    public SchemaStore2()
    {
    }
}
