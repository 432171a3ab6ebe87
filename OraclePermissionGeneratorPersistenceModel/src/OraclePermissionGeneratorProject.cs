/*
 * Holds a project in memory and maps it to an XML document: a root element with
 * DefaultObjectOwner, MasterRoleToUserMap, MasterObjectTypeToPermissionMap and Objects children,
 * each pair stored as a Map element with From and To attributes. Save writes whatever the public
 * fields hold; Load builds a new instance and fills it from the file. MappersToElement and
 * ElementToMappers convert a pair collection in both directions keeping pair order, so a save then
 * a load gives back the same pairs in the same order.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using OraclePermissionGeneratorDataModel;

namespace OraclePermissionGeneratorPersistenceModel
{
    /// <summary>
    /// A project: its objects keyed by (upper case) name, the two master lists and the default
    /// object owner, saved to and loaded from an XML file.
    /// </summary>
    public class OraclePermissionGeneratorProject
    {
        /// <summary>
        /// Save writes this name and Load compares against it, with no XML namespace.
        /// </summary>
        private const string rootElementName = "OraclePermissionGeneratorProject";

        /// <summary>
        /// A null owner is saved as an empty element and loads back as an empty string.
        /// </summary>
        public string DefaultObjectOwner;
        public StringMapperCollection MasterRoleToUserMapCollection = new StringMapperCollection();
        public StringMapperCollection MasterObjectTypeToPermissionMapCollection = new StringMapperCollection();
        /// <summary>
        /// Ordinal ordering puts upper-case before lower-case keys, e.g. ZED before abc; this order
        /// drives both the Save order and GetObjects.
        /// </summary>
        public SortedDictionary<string, GenerateableOracleObjectPermissionSet> Objects =
            new SortedDictionary<string, GenerateableOracleObjectPermissionSet>(StringComparer.Ordinal);

        public void Save(string filePath)
        {
            XElement objects = new XElement("Objects");
            foreach (GenerateableOracleObjectPermissionSet permissionSet in Objects.Values)
            {
                // Each object carries its own RoleToPermissionMap child.
                objects.Add(new XElement("Object",
                                         new XAttribute("Name", permissionSet.ObjectName),
                                         new XAttribute("Type", permissionSet.ObjectType),
                                         new XAttribute("Owner", permissionSet.ObjectOwner),
                                         new XAttribute("Add", permissionSet.AddFlag),
                                         new XAttribute("Remove", permissionSet.RemoveFlag),
                                         MappersToElement("RoleToPermissionMap", permissionSet.ObjectPermissions)));
            }

            // XDocument.Save overwrites an existing file; the bool attributes are written as true
            // or false, which the casts in Load read back.
            new XDocument(new XElement(rootElementName,
                                       new XElement("DefaultObjectOwner", DefaultObjectOwner),
                                       MappersToElement("MasterRoleToUserMap", MasterRoleToUserMapCollection),
                                       MappersToElement("MasterObjectTypeToPermissionMap", MasterObjectTypeToPermissionMapCollection),
                                       objects)).Save(filePath);
        }

        /// <summary>
        /// Throws when the file is not XML or its root is not a project element.
        /// </summary>
        public static OraclePermissionGeneratorProject Load(string filePath)
        {
            // XDocument.Load throws on a missing file or malformed XML before any check runs.
            XElement root = XDocument.Load(filePath).Root;
            if (root.Name != rootElementName)
            {
                throw new FormatException("File '" + filePath + "' is not an Oracle Permission Generator project file.");
            }

            OraclePermissionGeneratorProject project = new OraclePermissionGeneratorProject();
            // A missing DefaultObjectOwner element gives null; an empty one gives an empty string.
            project.DefaultObjectOwner = (string)root.Element("DefaultObjectOwner");
            // The three list elements and Objects must be present: ElementToMappers and the loop
            // call Elements on the result, which throws NullReferenceException when it is null.
            ElementToMappers(root.Element("MasterRoleToUserMap"), project.MasterRoleToUserMapCollection);
            ElementToMappers(root.Element("MasterObjectTypeToPermissionMap"), project.MasterObjectTypeToPermissionMapCollection);
            foreach (XElement objectElement in root.Element("Objects").Elements("Object"))
            {
                RoleToPermissionMapCollection permissions = new RoleToPermissionMapCollection();
                ElementToMappers(objectElement.Element("RoleToPermissionMap"), permissions);
                // A missing Name, Type or Owner attribute becomes null; a missing Add or Remove
                // makes the bool cast throw ArgumentNullException, and a value XmlConvert cannot
                // read as a boolean throws FormatException.
                GenerateableOracleObjectPermissionSet permissionSet =
                    new GenerateableOracleObjectPermissionSet((string)objectElement.Attribute("Name"), (string)objectElement.Attribute("Type"),
                                                              (string)objectElement.Attribute("Owner"), (bool)objectElement.Attribute("Add"),
                                                              (bool)objectElement.Attribute("Remove"), permissions);
                // Keyed by the Name attribute as stored; a repeated name throws ArgumentException
                // and aborts the load.
                project.Objects.Add(permissionSet.ObjectName, permissionSet);
            }
            return project;
        }

        private static XElement MappersToElement(string elementName, IStringMapperCollection mappers)
        {
            XElement element = new XElement(elementName);
            foreach (IStringMapper mapper in mappers)
            {
                // Pairs are written in the collection's order.
                element.Add(new XElement("Map", new XAttribute("From", mapper.MappedFrom), new XAttribute("To", mapper.MappedTo)));
            }
            return element;
        }

        private static void ElementToMappers(XElement element, StringMapperCollection mappers)
        {
            // No Map children give an empty collection; a missing From or To attribute becomes a
            // null value.
            foreach (XElement map in element.Elements("Map"))
            {
                mappers.Add((string)map.Attribute("From"), (string)map.Attribute("To"));
            }
        }
    }
}
