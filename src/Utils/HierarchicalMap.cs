namespace RentaRel.Utils
{
    using System;
    using System.Collections;
    using System.Runtime.Serialization;
    using System.Windows.Forms;
    using System.IO;
    using System.Text;
    using System.Xml;
   
    
    
   
    /// <summary>
    /// Tree node that carries an XML element's name, text value and attributes. Children live in
    /// the inherited Nodes collection and must all be HierarchicalMap, because every lookup casts
    /// them.
    /// </summary>
    [Serializable]
    public class HierarchicalMap : TreeNode
	{
		private object value;
		
		private string _name;
		
		private ArrayList _attributes = new ArrayList();
		
		public HierarchicalMap()
		{
		}
		
		public HierarchicalMap(string name)
		{
			this.SetName(name);
		}
		
		public HierarchicalMap(string name, object value) : 
				this(name)
		{
			this.SetValue(value);
		}
		
		/// <summary>
		/// Serialization constructor. The three keys must match those written in Serialize.
		/// </summary>
		protected HierarchicalMap(SerializationInfo serializationInfo, StreamingContext context) : 
				base(serializationInfo, context)
		{
			this.value = serializationInfo.GetValue((typeof(HierarchicalMap).FullName + "_value"), typeof(object));
			this._name = serializationInfo.GetString((typeof(HierarchicalMap).FullName + "_name"));
			this._attributes = ((ArrayList)(serializationInfo.GetValue((typeof(HierarchicalMap).FullName + "_attributes"), typeof(ArrayList))));
		}
		
		/// <summary>
		///Get Current Node's value.
		/// </summary>
		/// <returns></returns>
		public object GetValue()
		{
			return this.value;
		}
		
		public string GetName()
		{
			return this.Name;
		}
		
		/// <summary>
		///Get current Node's attributes,use xml node.
		/// </summary>
		/// <returns></returns>
		public Attribute[] GetAttributes()
		{
			// Returns a fresh array, so adding or removing entries in it leaves the node
			// unchanged. The Attribute objects are shared, so edits to them do change the node.
			Attribute[] attributes = new Attribute[this._attributes.Count];
			for (int i = 0; (i < this._attributes.Count); i = (i + 1))
			{
				attributes[i] = ((Attribute)(this._attributes[i]));
			}
			return attributes;
		}
		
		/// <summary>
		///Get certain attribure in attribures by key.
		/// </summary>
		/// <param name="key"> The key of searching attribute.</param>
		/// <returns></returns>
		public Attribute GetAttribute(string key)
		{
			Attribute[] attributes = this.GetAttributes();
			if (((attributes != null) 
						&& (attributes.Length > 0)))
			{
				// Keys compare case-sensitively and the first match wins.
				for (int i = 0; (i < attributes.Length); i = (i + 1))
				{
					if ((key == attributes[i].Key))
					{
						return attributes[i];
					}
				}
			}
			return null;
		}
		
		/// <summary>
		///Delete certain attribure in attribures by key.
		/// </summary>
		/// <param name="key"> The key of attributes.</param>
		/// <returns></returns>
		public bool RemoveAttribute(string key)
		{
			// Removes only the first attribute with this key.
			for (int i = 0; (i < this._attributes.Count); i = (i + 1))
			{
				Attribute att = ((Attribute)(this._attributes[i]));
				if ((key == att.Key))
				{
					this._attributes.RemoveAt(i);
					return true;
				}
			}
			return false;
		}
		
		/// <summary>
		/// Get string value of attribures by key.
		/// </summary>
		/// <param name="key"> The key of attributes.</param>
		/// <returns></returns>
		public string GetAttributeAsString(string key)
		{
			// A missing attribute reads as "", 0, 0 or false, which cannot be told apart from a
			// stored value of the same.
			Attribute att = this.GetAttribute(key);
			if ((att == null))
			{
				return "";
			}
			return att.ValueAsString;
		}
		
		/// <summary>
		///Get int value of attribures by key.
		/// </summary>
		/// <param name="key"> The key of attributes.</param>
		/// <returns></returns>
		public int GetAttributeAsInt(string key)
		{
			Attribute att = this.GetAttribute(key);
			if ((att == null))
			{
				return 0;
			}
			return att.ValueAsInt;
		}
		
		/// <summary>
		/// Get float value of attribures by key.
		/// </summary>
		/// <param name="key">The key of attributes.</param>
		/// <returns></returns>
		public double GetAttributeAsFloat(string key)
		{
			Attribute att = this.GetAttribute(key);
			if ((att == null))
			{
				return 0;
			}
			return att.ValueAsFloat;
		}
		
		/// <summary>
		///Get Boolean value of attribures by key.
		/// </summary>
		/// <param name="key">The key of attributes.</param>
		/// <returns></returns>
		public bool GetAttributeAsBool(string key)
		{
			Attribute att = this.GetAttribute(key);
			if ((att == null))
			{
				return false;
			}
			return att.ValueAsBool;
		}
		
		/// <summary>
		///Set value for attribures by key.
		/// </summary>
		/// <param name="key">The key of attributes.</param>
		/// <param name="value">The Value of attributes.</param>
		public void SetAttribute(string key, object value)
		{
			// An existing key gets its value replaced in place, so keys stay unique and attribute
			// order is kept.
			Attribute att = this.GetAttribute(key);
			if ((att != null))
			{
				att.Value = value;
			}
			else
			{
				att = new Attribute();
				att.Key = key;
				att.Value = value;
				this._attributes.Add(att);
			}
		}
		
		/// <summary>
		/// Convert the base64 string value to bytes.
		/// </summary>
		/// <returns></returns>
		public byte[] FromBase64String()
		{
			// Counterpart of BuildString writing byte[] values as base64. Throws FormatException
			// when the text is not valid base64.
			return Convert.FromBase64String(this.GetValueAsString());
		}
		
		public string GetValueAsString()
		{
			return RentaRel.Utils.Math.GetValueAsString(this.value);
		}
		
		public int GetValueAsInt()
		{
			return RentaRel.Utils.Math.GetValueAsInt(this.value);
		}
		
		public double GetValueAsFloat()
		{
			return RentaRel.Utils.Math.GetValueAsDouble(this.value);
		}
		
		public void SetValue(object value)
		{
			this.value = value;
		}
		
		public void SetName(string name)
		{
			this.Name = name;
		}
		
		/// <summary>
		/// Hides TreeNode.Name: the name is kept in _name, so reading Name through a TreeNode
		/// reference gives the base property, not this one.
		/// </summary>
		public string Name
		{
			get
			{
				return this._name;
			}
			set
			{
				this._name = value;
			}
		}
		
		/// <summary>
		///Create hierarchical map from xml file,include filename ,inCluding the path.
		/// </summary>
		/// <param name="xmlFile">The filename of filePath</param>
		/// <returns></returns>
		public static HierarchicalMap CreateHierarchicalMap(string xmlFile)
		{
			return HierarchicalMap.CreateHierarchicalMap(xmlFile, typeof(HierarchicalMap));
		}
		
		/// <summary>
		///Create hierarchical map from xml file,include filename ,inCluding the path.
		/// </summary>
		/// <param name="xmlFile">The filename of filePath</param>
		/// <param name="type">Node's type</param>
		/// <returns></returns>
		public static HierarchicalMap CreateHierarchicalMap(string xmlFile, Type type)
		{
			XmlDocument doc = new XmlDocument();
			// No resolver, so external DTDs and entities are not fetched while loading.
			doc.XmlResolver = null;
			doc.Load(xmlFile);
			return HierarchicalMap.CreateHierarchicalMap(doc.DocumentElement, type);
		}
		
		/// <summary>
		///Create hierarchical map from xml node.
		/// </summary>
		/// <param name="node">The xml node of creating from</param>
		/// <param name="type">Node's type</param>
		/// <returns></returns>
		public static HierarchicalMap CreateHierarchicalMap(XmlNode node, Type type)
		{
			// The type needs a public parameterless constructor and must derive from
			// HierarchicalMap, or this throws.
			HierarchicalMap map = ((HierarchicalMap)(Activator.CreateInstance(type)));
			HierarchicalMap.ReadXmlNode(map, node);
			HierarchicalMap.CreateHierarchicalMap(map, node);
			return map;
		}
		
		/// <summary>
		///Create HierarchicalMap from xml string.
		/// </summary>
		/// <param name="xmlStr">The string of xml.</param>
		/// <param name="type">Node's type</param>
		/// <returns></returns>
		public static HierarchicalMap CreateFromXml(string xmlStr, Type type)
		{
			// An empty argument array selects the parameterless constructor.
			return HierarchicalMap.CreateFromXml(xmlStr, type, new object[0]);
		}
		
		/// <summary>
		///Create HierarchicalMap from xml string.
		/// </summary>
		/// <param name="xmlStr">The string of xml.</param>
		/// <param name="type">Node's type</param>
		/// <param name="args">Node's Argument.</param>
		/// <returns></returns>
		public static HierarchicalMap CreateFromXml(string xmlStr, Type type, object[] args)
		{
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			// The map is built from the output of SanitizeXmlString, not from xmlStr as given.
			string sanitizeXmlString = FormatUtils.SanitizeXmlString(xmlStr);
			doc.LoadXml(sanitizeXmlString);
			
			XmlNode xmlRoot = doc.DocumentElement;
			HierarchicalMap map = ((HierarchicalMap)(Activator.CreateInstance(type, args)));
			HierarchicalMap.ReadXmlNode(map, xmlRoot);
			HierarchicalMap.CreateHierarchicalMap(map, xmlRoot);
			return map;
		}
		
		/// <summary>
		/// Create hierarchical map from xml group. 
		/// </summary>
		/// <param name="map">The new hierarchicalmap.</param>
		/// <param name="xmlGroup">The group of xml nodes.</param>
		private static void CreateHierarchicalMap(HierarchicalMap map, XmlNode xmlGroup)
		{
			for (int i = 0; (i < xmlGroup.ChildNodes.Count); i = (i + 1))
			{
				XmlNode cNode = xmlGroup.ChildNodes[i];
				// Only elements become child nodes. Text before the first child element feeds the
				// value in ReadXmlNode instead.
				if ((cNode.NodeType != XmlNodeType.Element))
				{
					continue;
				}
				// NewNode is virtual, so the parent decides each child's type from the XML node.
				HierarchicalMap cMap = map.NewNode(cNode);
				HierarchicalMap.ReadXmlNode(cMap, cNode);
				map.Nodes.Add(cMap);
				HierarchicalMap.CreateHierarchicalMap(cMap, cNode);
			}
		}
		
		/// <summary>
		///Read the name, value and attributes of current hierarchical map from an xml node.
		/// </summary>
		/// <param name="group">The new hierarchicalmap.</param>
		/// <param name="xmlNode">The xml node.</param>
		private static void ReadXmlNode(HierarchicalMap group, XmlNode xmlNode)
		{
			group.Name = xmlNode.Name;
			// The value comes only from a first child that is not an element. For example "<a>  hi
			// \r\n<b/></a>" gives "  hi". A comment as first child supplies its text, and an
			// element first leaves the value as it was.
			if ((xmlNode.FirstChild != null))
			{
				if ((xmlNode.FirstChild.NodeType != XmlNodeType.Element))
				{
					group.value = HierarchicalMap.Reformat(HierarchicalMap.TrimBranchValue(xmlNode.FirstChild.Value));
				}
			}
			else
			{
				// With no children, InnerText is "", so an empty element gets "" rather than null.
				group.value = HierarchicalMap.Reformat(xmlNode.InnerText);
			}
			XmlAttributeCollection attrs = xmlNode.Attributes;
			for (int i = 0; (i < attrs.Count); i = (i + 1))
			{
				// Attribute values get the same line-ending rewrite as text values.
				Attribute att = new Attribute(attrs[i].Name, HierarchicalMap.Reformat(attrs[i].Value));
				group._attributes.Add(att);
			}
		}
		
		/// <summary>
		/// Trims only ' ', '\r' and '\n' from the end; tabs and leading whitespace stay. "ab \r\n"
		/// gives "ab", and all-blank text gives "".
		/// </summary>
		private static string TrimBranchValue(string value)
		{
			int n;
			for (n = (value.Length - 1); (n >= 0); n = (n - 1))
			{
				if (((value[n] == ' ') 
							|| (value[n] == '\r') 
							|| (value[n] == '\n')))
				{
					continue;
				}
				break;
			}
			if ((n >= 0))
			{
				return value.Substring(0, (n + 1));
			}
			return "";
		}
		
		private static string Reformat(string value)
		{
			if ((value == null))
			{
				return value;
			}
			// Drops every CR, then turns each LF into CRLF. "a\nb" and "a\r\nb" both give
			// "a\r\nb", while a lone CR vanishes: "a\rb" gives "ab".
			return value.Replace("\r", "").Replace("\n", "\r\n");
		}
		
		
		
		/// <summary>
		///select first matching node from xpath expression lightly.
		/// </summary>
		/// <param name="path">xpath expression string.</param>
		/// <returns></returns>
		public HierarchicalMap SelectSingleNode(string path)
		{
			HierarchicalMap[] maps = this.SelectNodes(path);
			if (((maps == null) 
						|| (maps.Length == 0)))
			{
				return null;
			}
			return maps[0];
		}
		
		/// <summary>
		///select matching nodes.
		/// </summary>
		/// <param name="path">xpath expression string.</param>
		/// <returns></returns>
		public HierarchicalMap[] SelectNodes(string path)
		{
			// The path is split on "/". Each middle segment follows only the first child with that
			// name, and only the last segment returns every match. For "a/b/c" that is the first
			// "a", its first "b", then all of that "b"'s "c" children.
			int slashPos = path.IndexOf("/");
			if ((slashPos < 0))
			{
				return this.GetNodeList(path);
			}
			string topChildName = path.Substring(0, slashPos);
			HierarchicalMap childMap = this.GetNode(topChildName);
			// A missing middle segment gives an empty array, not null.
			if ((childMap == null))
			{
				return new HierarchicalMap[0];
			}
			string subName = path.Substring((slashPos + 1));
			return childMap.SelectNodes(subName);
		}
		
		/// <summary>
		///Get certain child node frim childnodes by key.
		/// </summary>
		/// <param name="name">The key of node.</param>
		/// <returns></returns>
		public HierarchicalMap GetNode(string name)
		{
			// First child with this name, or null.
			for (int i = 0; (i < this.Nodes.Count); i = (i + 1))
			{
				HierarchicalMap child = this.GetNode(i);
				if ((child.Name == name))
				{
					return child;
				}
			}
			return null;
		}
		
		/// <summary>
		/// Get certain child node frim childnodes by index.
		/// </summary>
		/// <param name="index">The index of node.</param>
		/// <returns></returns>
		public HierarchicalMap GetNode(int index)
		{
			// An out-of-range index returns null instead of throwing. The cast throws if a child
			// is not a HierarchicalMap.
			if (((index < 0) 
						|| (index >= this.Nodes.Count)))
			{
				return null;
			}
			for (int i = 0; (i < this.Nodes.Count); i = (i + 1))
			{
				if ((index == i))
				{
					return ((HierarchicalMap)(this.Nodes[i]));
				}
			}
			return null;
		}
		
		/// <summary>
		/// Return Certain child node from childnodes by key, if the child node doesn't exisit, create it and assign value for it. 
		/// </summary>
		/// <param name="name">The key of node.</param>
		/// <param name="value">The value of node.</param>
		/// <returns></returns>
		public HierarchicalMap PutNode(string name, object value)
		{
			// Updates the first child with this name and leaves its attributes and children as
			// they are. A new child is appended last.
			HierarchicalMap map = this.GetNode(name);
			if ((map == null))
			{
				map = this.NewNode(name);
				map.SetName(name);
				map.SetValue(value);
				this.Nodes.Add(map);
			}
			else
			{
				map.SetValue(value);
			}
			return map;
		}
		
		/// <summary>
		///Return a new child node by node's key.
		/// </summary>
		/// <param name="name">The key of child node.</param>
		/// <returns></returns>
		public virtual HierarchicalMap NewNode(string name)
		{
			// Subclasses override GetChildType to choose child types. The chosen type needs a
			// public parameterless constructor.
			HierarchicalMap map = ((HierarchicalMap)(Activator.CreateInstance(this.GetChildType(name))));
			map.SetName(name);
			return map;
		}
		
		/// <summary>
		/// Return a new child node by xml node. 
		/// </summary>
		/// <param name="node">The xml node of child node.</param>
		/// <returns></returns>
		public virtual HierarchicalMap NewNode(XmlNode node)
		{
			HierarchicalMap map = ((HierarchicalMap)(Activator.CreateInstance(this.GetChildType(node))));
			map.SetName(node.Name);
			return map;
		}
		
		protected virtual Type GetChildType(XmlNode child)
		{
			return typeof(HierarchicalMap);
		}
		
		/// <summary>
		/// Return node's type by key.
		/// </summary>
		/// <param name="name">The key of node.</param>
		/// <returns></returns>
		public virtual Type GetChildType(string name)
		{
			return typeof(HierarchicalMap);
		}
		
		/// <summary>
		/// select nodes by key.
		/// </summary>
		/// <param name="name">The key of node.</param>
		/// <returns></returns>
		public HierarchicalMap[] GetNodeList(string name)
		{
			// Never returns null; no match gives an empty array.
			ArrayList list = new ArrayList();
			for (int i = 0; (i < this.Nodes.Count); i = (i + 1))
			{
				HierarchicalMap map = this.GetNode(i);
				if ((map.Name == name))
				{
					list.Add(map);
				}
			}
			HierarchicalMap[] rList = new HierarchicalMap[list.Count];
			for (int i1 = 0; (i1 < list.Count); i1 = (i1 + 1))
			{
				rList[i1] = ((HierarchicalMap)(list[i1]));
			}
			return rList;
		}
		
		/// <summary>
		/// Save the xml string of HierarchicalMap to file by filename.
		/// </summary>
		/// <param name="filename">The name of Saved file.</param>
		public void SaveToFile(string filename)
		{
			// With Encoding.UTF8, File.WriteAllText writes a byte-order mark, and the declaration
			// names its HeaderName.
			this.SaveToFile(filename, Encoding.UTF8);
		}
		
		/// <summary>
		///Save the xml string of HierarchicalMap to file by filename,the second argument  is haracterset.
		/// </summary>
		/// <param name="filename">The name of Saved file.</param>
		/// <param name="encode">The character Set of saved file.</param>
		public void SaveToFile(string filename, Encoding encode)
		{
			this.SaveToFile(filename, encode.HeaderName, encode);
		}
		
		public void SaveToFile(string filename, string encoding, Encoding encode)
		{
			// The declaration names encoding while the bytes use encode, so callers must keep the
			// two consistent.
			string xml = this.ToXml(encoding);
			File.WriteAllText(filename, xml, encode);
		}
		
		/// <summary>
		/// Get a xml string of HierarchicalMap.
		/// </summary>
		/// <returns></returns>
		public string ToXml()
		{
			return this.ToXml("UTF-8");
		}
		
		/// <summary>
		/// get xml string by encoding .
		/// </summary>
		/// <param name="encoding">The character set of xml.</param>
		/// <returns></returns>
		public string ToXml(string encoding)
		{
			string xml = HierarchicalMap.GetString(this, "");
			// Declaration, a line feed, then the tree. The whole text, declaration included, then
			// goes through SanitizeXmlString.
			xml = ((("<?xml version=\"1.0\" encoding=\"" 
						+ (encoding + ("\"?>\n" + xml)))));
			return FormatUtils.SanitizeXmlString(xml);
		}
		
		public static string GetString(HierarchicalMap map, string blank)
		{
			StringBuilder sb = new StringBuilder();
			HierarchicalMap.BuildString(map, blank, sb);
			return sb.ToString();
		}
		
		private static void BuildString(HierarchicalMap map, string blank, StringBuilder sb)
		{
			// Empty or null names are written as "root" for a node without a parent and "node"
			// otherwise, so reading back yields those names.
			string name = map.GetName();
			if ((name == "") || (name == null))
			{
				if ((map.Parent == null))
				{
					name = "root";
				}
				else
				{
					name = "node";
				}
			}
			sb.Append((blank + ("<" + name)));
			Attribute[] atts = map.GetAttributes();
			for (int i = 0; (i < atts.Length); i = (i + 1))
			{
				// A stored marker attribute, as read back from a saved file, gives way to the marker
				// written below, so it is not written twice.
				if ((((atts[i].Key == "encoding") && (map.GetValue() is byte[])) 
							|| ((atts[i].Key == "dataType") && (map.GetValue() is DateTime))))
				{
					continue;
				}
				// Keys are written as they are; only values are escaped.
				sb.Append((" " 
								+ (atts[i].Key + ("=\"" 
								+ ((atts[i].Value == null ? "" : FormatUtils.FormatStringForXMLAttribute(atts[i].Value.ToString(), false)) + "\"")))));
			}
			object value = map.GetValue();
			// byte[] and DateTime values add a marker attribute. Read back, the value is plain
			// text and the marker is an ordinary attribute; FromBase64String turns base64 text
			// back into bytes.
			if ((value is byte[]))
			{
				sb.Append(" encoding=\"base64\"");
				value = Convert.ToBase64String(((byte[])(value)));
			}
			else
			{
				if ((value is DateTime))
				{
					sb.Append(" dataType=\"DateTime\"");
					value = RentaRel.Utils.Math.GetValueAsString(value);
				}
			}
			// The text value comes right after the start tag, before any children, which is where
			// ReadXmlNode looks for it on reading.
			sb.Append((">" + (value == null ? "" : (FormatUtils.FormatStringForXML(value)))));
			// Each child goes on its own line, indented two more spaces, and the closing tag gets
			// its own line only when there are children. A node "a" with value "x" and one empty
			// child "b" writes "<a>x\n  <b></b>\n</a>"; reading it back trims "x\n  " to "x".
			for (int i1 = 0; (i1 < map.Nodes.Count); i1 = (i1 + 1))
			{
				if ((i1 == 0))
				{
					sb.Append("\n");
				}
				HierarchicalMap.BuildString(((HierarchicalMap)(map.Nodes[i1])), (blank + "  "), sb);
				if ((i1 != (map.Nodes.Count - 1)))
				{
					sb.Append("\n");
				}
			}
			sb.Append((((map.Nodes.Count > 0) ? ("\n" + blank) : "") 
							+ ("</" + (name + ">"))));
		}
		
		protected override void Serialize(SerializationInfo si, StreamingContext context)
		{
			// Base state first. The keys must match the serialization constructor.
			base.Serialize(si, context);
			si.AddValue((typeof(HierarchicalMap).FullName + "_value"), this.value);
			si.AddValue((typeof(HierarchicalMap).FullName + "_name"), this._name);
			si.AddValue((typeof(HierarchicalMap).FullName + "_attributes"), this._attributes);
		}
	}
	
	/// <summary>
	/// Key/value pair. The typed views convert Value on every read; nothing is cached.
	/// </summary>
	[Serializable]
	public class Attribute
	{
		
		private string key;
		
		private object value;
		
		public Attribute()
		{
		}
		
		public Attribute(string key, object value)
		{
			this.key = key;
			this.value = value;
		}
		
		/// <summary>
		/// The key of attributes.
		/// </summary>
		public string Key
		{
			get
			{
				return this.key;
			}
			set
			{
				this.key = value;
			}
		}

		/// <summary>
		///The value of attributes.
		/// </summary>
		/// <returns></returns>
		public object Value
		{
			get
			{
				return this.value;
			}
			set
			{
				this.value = value;
			}
		}
		
		/// <summary>
		///The string value of attributes.
		/// </summary>
		/// <returns></returns>
		public string ValueAsString
		{
			get
			{
				return RentaRel.Utils.Math.GetValueAsString(this.Value);
			}
		}
		
		/// <summary>
		/// The int value of attributes.
		/// </summary>
		/// <returns></returns>
		public int ValueAsInt
		{
			get
			{
				return RentaRel.Utils.Math.GetValueAsInt(this.Value);
			}
		}
		
		/// <summary>
		/// The float value of attributes.
		/// </summary>
		/// <returns></returns>
		public double ValueAsFloat
		{
			get
			{
				return RentaRel.Utils.Math.GetValueAsFloat(this.Value);
			}
		}
		
		/// <summary>
		/// The boolean value of attributes.
		/// </summary>
		/// <returns></returns>
		public bool ValueAsBool
		{
			get
			{
				return RentaRel.Utils.Math.GetValueAsBool(this.Value);
			}
		}
	}
}
