using System;
using System.Linq;
using System.Text;

namespace SplineCreator
{
    public class TextureWrap : SliStringable, ICloneable
    {
        private Texture _texture;
        /// <summary>
        /// Setting the texture also pushes it to the parent wrap, so a wrap and its parent always
        /// end up sharing one texture.
        /// </summary>
        public Texture Texture {
            get {
                return _texture;
            }
            set {
                _texture = value;
                if (HasParent)
                {
                    Parent.Texture = value;
                }
            }
        }



        public float StartPoint { get; set; }
        public float EndPoint { get; set; }

        public float StartHeight { get; set; }
        public float EndHeight { get; set; }

        public float TextureStartPt { get; set; }
        public float TextureEndPt { get; set; }

        /// <summary>
        /// Absolute seitliche Länge
        /// </summary>
        public float Width { get { return Math.Abs(EndPoint - StartPoint); } }
        public TextureWrap Parent { get; set; }
        public bool HasParent { get { return Parent != null; } }

        /// <summary>
        /// Erstelle ein neues TextureWrap-Objekt
        /// </summary>
        public TextureWrap() { }

        /// <summary>
        /// Erstelle ein neues TextureWrap-Objekt
        /// </summary>
        /// <param name="texture">Die Textur</param>
        /// <param name="startPoint">StartX</param>
        /// <param name="endPoint">EndX</param>
        /// <param name="startHeight">StartY</param>
        /// <param name="endHeight">EndY</param>
        /// <param name="textureStartPt">TextureStart</param>
        /// <param name="textureEndPt">TextureEnd</param>
        public TextureWrap(Texture texture, float startPoint, float endPoint, float startHeight, float endHeight, float textureStartPt, float textureEndPt)
        {
            Texture = texture;
            StartPoint = startPoint;
            EndPoint = endPoint;
            StartHeight = startHeight;
            EndHeight = endHeight;
            TextureStartPt = textureStartPt;
            TextureEndPt = textureEndPt;
        }
        /// <summary>
        /// Geht von einem Startpunkt aus. Alle anderen Werte setzen sich wie StartPt zusammen.
        /// </summary>
        /// <param name="startPt">Der Startpunkt auf der Achse</param>
        /// <param name="startHeight">Die Starthöhe</param>
        /// <param name="textStart">Starttextur</param>
        /// <returns></returns>
        public static TextureWrap From(float startPt, float startHeight, float textStart)
        {
            return new TextureWrap()
            {
                StartPoint = startPt,
                StartHeight = startHeight,
                TextureStartPt = textStart
            };
        }
        /// <summary>
        /// Gehe vom StartPt aus auf EndPt
        /// </summary>
        /// <param name="endPt">Der Endpunkt</param>
        /// <param name="endHeight">Die Endhöhe</param>
        /// <param name="textEnd">Sollte 1 sein</param>
        /// <returns></returns>
        public TextureWrap To(float endPt, float endHeight, float textEnd) {
            return new TextureWrap()
            {
                StartPoint = this.StartPoint,
                EndPoint = endPt,
                StartHeight = this.StartHeight,
                EndHeight = endHeight,
                TextureStartPt = this.TextureStartPt,
                TextureEndPt = textEnd
            };
        }
        /// <summary>
        /// Schließt den ParentWrap hier ab. Somit würden die Endpunte diese Wrap und die des ParentWraps
        /// sich gleichen (TextureEnd sollte 1 sein und Start =  Parent.End)
        /// </summary>
        public TextureWrap Parental(float endPt, float endHeight, float textEnd)
        {
            return new TextureWrap()
            {
                StartPoint = this.StartPoint,
                EndPoint = endPt,
                StartHeight = this.StartHeight,
                EndHeight = endHeight,
                TextureStartPt = this.TextureStartPt,
                TextureEndPt = textEnd,
                Parent = new TextureWrap 
                { 
                    StartPoint = this.EndPoint, EndPoint = endPt, 
                    StartHeight = this.EndHeight, EndHeight = endHeight, 
                    TextureStartPt = this.TextureEndPt, TextureEndPt = textEnd
                }
            };
        }
        
        /// <summary>
        /// Erstellt die Wrap in der eigenen Klasse. Praktisch im Erstellungsprozess, spätestens aber beim Export wichtig.
        /// </summary>
        public TextureWrap WithTexture(Texture texture)
        {
            this.Texture = texture;
            return this;
        }
        /// <summary>
        /// Without a texture only a marker line is written, so a wrap must get its texture before
        /// export.
        /// </summary>
        public override string ToSliString()
        {
            if (Texture == null) {
                return "== INVALID TEXTURE WRAP ==";
            }
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("== START ==");
            sb.AppendLine("[profile]");
            sb.AppendLine(Texture.IndexId.ToString(Program.NumberFormat));
            sb.AppendLine("== FROM ==");
            sb.AppendLine("[profilepnt]");
            sb.AppendLine(StartPoint.ToString(Program.NumberFormat));
            sb.AppendLine(StartHeight.ToString(Program.NumberFormat));
            sb.AppendLine(TextureStartPt.ToString(Program.NumberFormat));
            // Each profile point carries a fixed fourth value of 0.2; the same value is written
            // for both points.
            sb.AppendLine(0.2f.ToString(Program.NumberFormat));
            sb.AppendLine("== TO ==");
            sb.AppendLine("[profilepnt]");
            sb.AppendLine(EndPoint.ToString(Program.NumberFormat));
            sb.AppendLine(EndHeight.ToString(Program.NumberFormat));
            sb.AppendLine(TextureEndPt.ToString(Program.NumberFormat));
            sb.AppendLine(0.2f.ToString(Program.NumberFormat));
            sb.AppendLine("== END ==");
            return sb.ToString();
        }
        
        /// <summary>
        /// Texture must be set, since its file name is read here.
        /// </summary>
        public override string ToString()
        {
            return string.Format("Texture={0} X1={1}, X2={2}, Y1={3}, Y2={4}, TextureStart={5}, TextureEnd={6}, Width={7}]",
            new System.IO.FileInfo(Texture.Filename).Name,
            StartPoint, EndPoint, StartHeight, EndHeight, TextureStartPt, TextureEndPt, Width);
        }


        /// <summary>
        /// Shallow copy: the clone shares the same Texture and Parent objects as the original.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
