using System.Linq;
using System.Runtime.Serialization;
using OpenTDv63.Utility;
using OpenTDv63.Dimension;

namespace OpenTDv63
{
    /// <summary>
    /// Represents a single vertex of a Polyline with or without arc data.
    /// </summary>
    [DataContract]
    public class PolylineVertex
    {
        /// <summary>
        /// Initializes a new instance of the PolylineVertex class.
        /// </summary>
        /// <param name="x">X location of vertex.</param>
        /// <param name="y">Y location of vertex.</param>
        /// <param name="bulge">
        /// The "bulge" value is included in the 2D Polyline entity format. The bulge value describes whether the
        /// vertex connects to the next vertex in the Polyline using a line segment, or by an arc segment. The
        /// bulge is the tangent of 1/4 of the included angle for the arc segment.
        /// A bulge of 0 indicates a straight line segment.
        /// A bulge of 1 is a half circle arc curving counter-clockwise from this vertex to the next.
        /// A bulge of -1 is a 180-degree arc curving clockwise from this vertex to the next.
        /// </param>
        /// <param name="startWidth">The uniform width of the segment starting at this vertex.</param>
        /// <param name="endWidth">The uniform width of the segment ending at this vertex.</param>
        /// <param name="vertexIdentifier">Contain bitwise flags. TDS does not have (nor allow you to set) any of the
        /// flag bits available in this integer. You can leave this as zero, or can use the value returned
        /// from another PolylineVertex in the same Polyline.</param>
        public PolylineVertex( double x, double y, double bulge = 0.0, double startWidth = 0.0, double endWidth = 0.0, int vertexIdentifier = 0 )
        {
            // Each vertex gets its own Point2d. Bulge = tan(angle/4): a 180-degree arc gives tan
            // 45° = 1, and a 90-degree arc gives about 0.414.
            Location = new Point2d( x, y );
            Bulge = bulge;
            StartWidth = startWidth;
            EndWidth = endWidth;
            VertexIdentifier = vertexIdentifier;
        }

        /// <summary>
        /// Initializes a new instance of the PolylineVertex class.
        /// </summary>
        public PolylineVertex()
            : this(0.0, 0.0)
        {
        }

        /// <value>
        /// The location of this vertex.
        /// </value>
        [DataMember]
        public Point2d Location { get; set; }

        /// <value>
        /// The "bulge" value is included in the 2D Polyline entity format. The bulge value describes whether the
        /// vertex connects to the next vertex in the Polyline using a line segment, or by an arc segment. The
        /// bulge is the tangent of 1/4 of the included angle for the arc segment.
        /// A bulge of 0 indicates a straight line segment.
        /// A bulge of 1 is a half circle arc curving counter-clockwise from this vertex to the next.
        /// A bulge of -1 is a 180-degree arc curving clockwise from this vertex to the next.
        /// </value>
        [DataMember]
        public double Bulge { get; set; }

        /// <value>
        /// The uniform width of the segment starting at this vertex.
        /// </value>
        [DataMember]
        public DimensionalIfPositive<ModelLength> StartWidth { get; set; }

        /// <value>
        /// The uniform width of the segment ending at this vertex.
        /// </value>
        [DataMember]
        public DimensionalIfPositive<ModelLength> EndWidth { get; set; }

        /// <value>
        /// Contains bitwise flags. TDS does not have (nor allow you to set) any of the
        /// flag bits available in this integer. You can leave this as zero, or can use the value returned
        /// from another PolylineVertex in the same Polyline.
        /// </value>
        [DataMember]
        public int VertexIdentifier { get; set; }
    }
}
