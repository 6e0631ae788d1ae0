/*
 * Holds the read-only description of one printable text: where it was found, its id and sub-ids,
 * the document file, a caption and an optional configuration form type. All values are set once in
 * the constructor, and the class exposes them only through getters. PredefinedPart numbers the
 * fixed printable parts.
 */
using System;

namespace SYMEVIO.Printing {
    /// <summary>
    /// T&auml;gt Information zu einem druckbaren Text des Systems
    /// </summary>
    public class PrintablePartIdentifier {
        #region Properties

        private int _index;
        /// <summary>
        /// Liefert den Index des Fundorts
        /// </summary>
        public int Index {
            get { return _index; }
        }

        private string _id;
        /// <summary>
        /// Liefert den Identifier zum Text.
        /// </summary>
        public string Id {
            get { return _id; }
        }

        private string _filename;
        /// <summary>
        /// Liefert den Dateinamen des Dokuments (relativ zu Doc)
        /// </summary>
        public string Filename {
            get { return _filename; }
        }

        /// <summary>
        /// With no trailing arguments, params gives an empty array. It is null only if null is
        /// passed explicitly.
        /// </summary>
        private string[] _subIds;
        /// <summary>
        /// Liefert die SubIDs im Text 
        /// </summary>
        public string[] SubIds {
            get { return _subIds; }
        }

        private string _caption;
        /// <summary>
        /// Liefert den lesefreundlichen Text des Fundortes.
        /// </summary>
        public string Caption {
            get { return _caption; }
        }

        /// <summary>
        /// Filled when the part was found through an attribute. Otherwise the caller passes null
        /// here.
        /// </summary>
        private ProcFoundAttribute _foundAttribute;
        /// <summary>
        /// Liefert das Attribut des Fundortes, falls der Fundort &uuml;ber das Attribut geholt wurde.
        /// </summary>
        public ProcFoundAttribute FoundAttribute {
            get { return _foundAttribute; }
        }

        /// <summary>
        /// The node counterpart of FoundAttribute. The constructor accepts either one, both or
        /// neither.
        /// </summary>
        private ProcFoundNode _foundNode;
        /// <summary>
        /// Liefert den Knoten des Fundortes, falls der Fundort &uuml;ber den Knoten gefunden wurde;
        /// </summary>
        public ProcFoundNode FoundNode {
            get { return _foundNode; }
        }

        /// <summary>
        /// A Type, not an instance. A null value means the part has no configuration form.
        /// </summary>
        private Type _configForm;
        /// <summary>
        /// Liefert den Typ des COnfigForms, der erstellt werden kann zur Druckkonfiguration.
        /// </summary>
        public Type ConfigForm {
            get { return _configForm; }
        }

        #endregion

        #region ConstructorAndDestructor

        /// <summary>
        /// Erstellt einen neuen Identifier
        /// </summary>
        /// <param name="Index">Index des Fundortes</param>
        /// <param name="ID">Identifier im Fundort</param>
        /// <param name="Filename">Dateiname im Dokumentverzeichnis (D)</param>
        /// <param name="Caption">Lesefreundlicher Text.</param>
        /// <param name="FoundAttribute">Fundattribut, oder null</param>
        /// <param name="FoundNode">Fundknoten, oder null</param>
        /// <param name="ConfigForm">Typ des Konfigurationsdialogobjekts, falls vorhanden</param>
        public PrintablePartIdentifier(int Index, string ID, string Filename, string Caption, ProcFoundAttribute FoundAttribute, ProcFoundNode FoundNode, Type ConfigForm = null, params string[] SubIds) {
            // ConfigForm is optional but comes before the params array, so passing SubIds
            // positionally also requires a ConfigForm argument, which may be null.
            _index = Index;
            _id = ID;
            _filename = Filename;
            _caption = Caption;
            _foundAttribute = FoundAttribute;
            _foundNode = FoundNode;
            _configForm = ConfigForm;
            _subIds = SubIds;
        }
        #endregion
    }

    /// <summary>
    /// The printable parts; the values index PrintablePart.Definitions.
    /// </summary>
    public enum PredefinedPart {
        /// <summary>
        /// The values are fixed explicitly because they are used as indexes. Renumbering or
        /// inserting a member would shift every lookup after it.
        /// </summary>
        ClientInfo = 0,
        ClientInfoExtra = 1,
        Dashas = 2,
        Grahas = 3,
        Kundali = 4,
        DashaTree = 5,
        Prashna = 6,
        Varshphal = 7
    }
}
