// Stand-in for Vectrosity's VectorLine: Vectrosity is a paid Unity plug-in that is not in the repository; a line here keeps its points, material and width, and drawing it makes (once) its line object in the scene; it puts nothing on a screen.
using UnityEngine;

namespace Vectrosity
{
    public enum LineType { Continuous }
    public enum Joins { Fill }

    public partial class VectorLine
    {
        public string name;
        public Vector3[] points3;
        public Material material;
        public float lineWidth;
        public LineType lineType;
        public Joins joins;

        GameObject m_LineObject;

        public VectorLine(string name, Vector3[] points, Material material, float width, LineType lineType, Joins joins)
        {
            this.name = name;
            points3 = points ?? new Vector3[0];
            this.material = material;
            lineWidth = width;
            this.lineType = lineType;
            this.joins = joins;
        }

        // Draws the line in world space with its current points.
        public void Draw3D()
        {
            // This only makes the object. Vectrosity's Draw3D also builds the line's mesh.
            if (m_LineObject == null) m_LineObject = new GameObject(name);
        }
    }
}
