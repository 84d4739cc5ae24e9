/*
 * Extends ImageBase with an optional Sizing setting: assigning it marks the image as having
 * content, and AddProperties writes it to the XML node after the base properties.
 */
using System.Xml;
using Expression = Dalsavik.Libraries.RDL2010.Expression;
using EmbeddedImage = Dalsavik.Libraries.RDL2010.EmbeddedImage;

namespace Dalsavik.Libraries.RDL {
    public class Image : ImageBase {
        private Sizing? pSizing;
        protected override void AddProperties( System.Xml.XmlElement node ) {
            base.AddProperties( node );
            Helpers.AddProperty( Cardinality.Optional, node, "Sizing", pSizing );
        }

        internal override bool HasContent {
            // Once hasContent is true it stays true; otherwise the base class decides, and its
            // true result is cached.
            get { hasContent = hasContent || base.HasContent; return hasContent; }
        }
        public Image()
            : base() {
        }
        public Image( Source sType, Expression value )
            : base( sType, value ) {
        }
        public Image( Report r, EmbeddedImage.MIME Type, string ImageData )
            : base( r, Type, ImageData ) {
        }
        public Sizing? Sizing {
            get { return pSizing; }
            set {
                // Any assignment, even null, makes HasContent true.
                hasContent = true;
                pSizing = value;
            }
        }
    }
}
