/*
 * Generic holder for one attached value of type T, set by constructor or property. Copy makes a
 * new holder with the same tag, so for a reference type both holders point to one object.
 */
namespace TorraVex
{
    public class TaggedObjekt<T>
    {
        #region Members

        T _tag;

        #endregion

        #region Properties
        [System.ComponentModel.Description("Speichert ein beliebiges Verknüpfungsobjekt mit der Klasse")]
        public T Tag
        {
            get
            {
                return _tag;
            }
            set
            {
                _tag = value;
            }
        }

        #endregion

        #region Constructor

        public TaggedObjekt()
        {
        }
        
        public TaggedObjekt(T Tag)
        {
            _tag = Tag;
        }

        #endregion

        public TaggedObjekt<T> Copy()
        {
            return new TaggedObjekt<T>(_tag);
        }
    }
}
