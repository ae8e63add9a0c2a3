namespace OpenTDv63.Results.Dataset.Topology
{
    using System.Linq;
    using System.Text;

    /// <summary>
    /// Container class for PCS Paths.
    /// </summary>
    public class PathInfo : ObjectInfoBase, IPathInfo
    {
        /// <summary>
        /// The constructor is internal, so PathInfo instances are created only inside this
        /// assembly, even though the class is public.
        /// </summary>
        internal PathInfo(SindaName sindaName, PathType pathType, LumpInfo fromLump, LumpInfo toLump)
            : base(sindaName)
        {
            this.PathType = pathType;
            this.FromLump = fromLump;
            this.ToLump = toLump;
        }

        public PathType PathType { get; private set; }

        /// <summary>
        /// Gets the lump the path comes from.
        /// </summary>
        public ILumpInfo FromLump { get; private set; }

        /// <summary>
        /// Gets the lump the path goes to.
        /// </summary>
        public ILumpInfo ToLump { get; private set; }

        /// <summary>
        /// Returns the string representation of PathInfo
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            // This expects FromLump and ToLump to be set. The constructor does not check them for
            // null.
            sb.AppendFormat(
                "Path {0} of type {1} from lump {2} to lump {3}\n",
                this.SindaName, this.PathType, this.FromLump.SindaName, this.ToLump.SindaName);

            return sb.ToString();
        }
    }
}
