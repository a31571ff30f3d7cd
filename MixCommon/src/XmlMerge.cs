using System;
using System.Xml;

namespace MixCommon
{
	public static class XmlMerge
	{
		/// <summary>
		/// Adds to doc the elements, attributes and texts that defaults has and doc lacks. A child
		/// element with an n attribute matches the one of that name and n in doc; otherwise the n-th
		/// child element of a name matches the n-th of that name in doc. With overwrite, the
		/// attributes and texts of defaults also replace those doc has.
		/// </summary>
		public static XmlDocument Merge(XmlDocument doc, XmlDocument defaults, bool overwrite)
		{
			if (doc.DocumentElement == null)
				doc.AppendChild(doc.ImportNode(defaults.DocumentElement, true));
			else
				MergeElement(doc.DocumentElement, defaults.DocumentElement, overwrite);
			return doc;
		}

		private static void MergeElement(XmlElement target, XmlElement source, bool overwrite)
		{
			foreach (XmlAttribute attribute in source.Attributes)
			{
				if (overwrite || !target.HasAttribute(attribute.Name))
					target.SetAttribute(attribute.Name, attribute.Value);
			}

			if (source.SelectSingleNode("*") == null)
			{
				// A leaf: its text is taken when doc has none, or when overwriting
				if (source.InnerText.Length > 0 && target.SelectSingleNode("*") == null
						&& (overwrite || target.InnerText.Length == 0))
					target.InnerText = source.InnerText;
				return;
			}

			foreach (XmlNode node in source.ChildNodes)
			{
				XmlElement child = node as XmlElement;
				if (child == null)
					continue;
				int index = 0;
				for (XmlNode before = child.PreviousSibling; before != null; before = before.PreviousSibling)
				{
					if (before.Name == child.Name)
						index++;
				}
				XmlElement match = null;
				string n = child.GetAttribute("n");
				foreach (XmlNode other in target.ChildNodes)
				{
					if (other is XmlElement && other.Name == child.Name
							&& (n.Length > 0 ? ((XmlElement)other).GetAttribute("n") == n : index-- == 0))
					{
						match = (XmlElement)other;
						break;
					}
				}
				if (match != null)
					MergeElement(match, child, overwrite);
				else
					target.AppendChild(target.OwnerDocument.ImportNode(child, true));
			}
		}
	}
}
