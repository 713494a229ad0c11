namespace SwPlcVersion
{
    internal class VersionForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label titleLabel;
        private System.Windows.Forms.PictureBox logoPictureBox;
        private System.Windows.Forms.Label versionLabel;
        private System.Windows.Forms.Label copyrightLabel;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.TextBox descriptionTextBox;

        /// <summary>
        /// The field order and types set the in-memory layout, so reordering or resizing any field
        /// changes the bytes each field maps to.
        /// </summary>
        private unsafe struct FileHeader
        {
            /// <summary>
            /// Fixed-size buffers need an unsafe context, which is why the struct is declared
            /// unsafe.
            /// </summary>
            public fixed byte Signature[2];
            public ushort Major;
            public ushort Minor;
            public ushort Build;
            public ushort Revision;
            public ushort Year;
            public ushort Month;
            public ushort Day;
            public ushort Hour;
            public ushort Minute;
            public ushort Second;
            public ushort Flags;
            public ushort Checksum;
            public ushort Reserved;
            /// <summary>
            /// With default sequential layout this block starts at byte 28: a 2-byte signature plus
            /// thirteen 2-byte fields.
            /// </summary>
            public fixed ushort WordBlock[4];
            public ushort Count;
            public ushort Length;
            public fixed ushort ExtendedBlock[10];
            /// <summary>
            /// Sits at byte 60 after the 20-byte extended block, which is already 4-byte aligned,
            /// so the whole struct is 64 bytes.
            /// </summary>
            public int Offset;
        }
    }
}
