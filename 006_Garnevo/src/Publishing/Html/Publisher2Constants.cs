namespace Garnevo.Publisher2
{
    /// <summary>
    /// The identifiers of the output devices and target systems a publication can be made for.
    /// </summary>
    internal sealed class Publisher2Constants
    {
        public static Publisher2Constants Instance { get; } = new Publisher2Constants();

        public OutputDeviceTypes OutputDeviceType { get; } = new OutputDeviceTypes();

        public TargetSystems TargetOS { get; } = new TargetSystems();

        internal sealed class OutputDeviceTypes
        {
            /// <summary>The device an HTML publication is laid out for unless another is chosen.</summary>
            public string DefaultRetinaTabletID
            {
                get { return "RetinaTablet"; }
            }
        }

        internal sealed class TargetSystems
        {
            public TargetSystem DesktopWeb { get; } = new TargetSystem("DesktopWeb");
        }

        internal sealed class TargetSystem
        {
            public TargetSystem(string id)
            {
                ID = id;
            }

            public string ID { get; }
        }
    }
}
