namespace FTP.Logic
{
    /// <summary>
    /// Unix permissions of one listing entry, read from the rwx part of a LIST line.
    /// </summary>
    public class PermissionsHandler
    {
        private Permissions owner;
        private Permissions group;
        private Permissions other;

        public Permissions Owner
        {
            get { return owner; }
        }

        public Permissions Group
        {
            get { return group; }
        }

        public Permissions Other
        {
            get { return other; }
        }

        public PermissionsHandler()
        {
            owner = Permissions.None;
            group = Permissions.None;
            other = Permissions.None;
        }

        /// <summary>
        /// attrs starts with the three rwx triplets (owner, group, other) without the type
        /// character, e.g. "rwxr-x---   1 user group". Missing triplets stay None.
        /// </summary>
        public void SetPermissionsFromAttributes(string attrs)
        {
            if (attrs == null)
                return;
            owner = ParseTriplet(attrs, 0);
            group = ParseTriplet(attrs, 3);
            other = ParseTriplet(attrs, 6);
        }

        private static Permissions ParseTriplet(string attrs, int start)
        {
            if (attrs.Length < start + 3)
                return Permissions.None;
            int value = 0;
            if (attrs[start] == 'r')
                value += 4;
            if (attrs[start + 1] == 'w')
                value += 2;
            // s and t mark setuid/setgid/sticky with execute; S and T mean without execute.
            char x = attrs[start + 2];
            if (x == 'x' || x == 's' || x == 't')
                value += 1;
            return (Permissions)value;
        }
    }
}
