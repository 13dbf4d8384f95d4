/*
 * Stand-in for the protection-and-control manager host program that loads the wizard: its object
 * model (kernel, navigator, structures, objects and their data objects), the object type with its
 * verbs, the tools it hands out by name, and its tool messages. It keeps what it is given in
 * memory and writes its messages to the console.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using DRAVEVIO.PCM.Data;
using DRAVEVIO.PCM.Data.EnumTypes;

namespace DRAVEVIO.PCM.Data.EnumTypes
{
	public enum DataStructureType
	{
		Project,
		Structure,
		System
	}

	public enum DataStructureObjectType
	{
		Root,
		Object
	}
}

namespace DRAVEVIO.PCM.Data
{
	public class PropertySpec
	{
		public PropertySpec(string name)
		{
			Name = name;
		}

		public string Name { get; private set; }
	}

	public class PropertyTable
	{
		public List<PropertySpec> Properties = new List<PropertySpec>();
	}

	/// <summary>
	/// A data object: named property values, its parents by structure and the structures it is part of.
	/// </summary>
	public class DataStructureObject
	{
		private readonly Dictionary<string, object> properties = new Dictionary<string, object>();
		public readonly Dictionary<DataStructureType, DataStructureObject> Parents = new Dictionary<DataStructureType, DataStructureObject>();
		public ArrayList DataStructureTypeCollection = new ArrayList();
		public DataStructureObjectType DataStructureObjectType = DataStructureObjectType.Object;

		public bool HasProperty(string name)
		{
			return properties.ContainsKey(name);
		}

		public object GetPropertyValue(string name)
		{
			object value;
			properties.TryGetValue(name, out value);
			return value;
		}

		public void SetPropertyValue(string name, object value)
		{
			properties[name] = value;
		}

		/// <summary>
		/// All properties of the object stand in its "General" table.
		/// </summary>
		public PropertyTable GetPropertyTable(string name)
		{
			PropertyTable table = new PropertyTable();
			foreach (string property in properties.Keys)
				table.Properties.Add(new PropertySpec(property));
			return table;
		}

		public DataStructureObject GetParent(DataStructureType structureType)
		{
			DataStructureObject parent;
			Parents.TryGetValue(structureType, out parent);
			return parent;
		}
	}
}

namespace DRAVEVIO.PCM.PCMInterfaces
{
	public enum OutputIcon
	{
		Information,
		Error
	}

	public interface IPCMKernel
	{
		string PCMDataLocation { get; }
		bool DebugModeEnabled { get; }
		IPCMNavigator Navigator { get; }
		object GetToolDescriptorInstance(string name);
	}

	public interface IPCMNavigator
	{
		PCMOutputWindow OutputWindow { get; }
		DataStructureType ActiveStructure { get; }
		IPCMNavigatorStructure GetStructure(DataStructureType structureType);
		IPCMNavigatorStructure[] GetStructures();
	}

	public interface IPCMNavigatorStructure
	{
		DataStructureType StructureType { get; }
		IPCMNavigatorStructureObject GetObject(Guid guid);
		IPCMNavigatorStructureObject GetObject(DataStructureObject dso);
	}

	public interface IPCMNavigatorStructureObject
	{
		IPCMKernel Kernel { get; }
		string Caption { get; }
		DataStructureObject Dso { get; }
		IPCMObjectType PCMObjectType { get; }
		Guid GuidValue { get; }
		DataStructureType StructureType { get; }
		IPCMNavigatorStructureObject GetParent();
	}

	public interface IPCMObjectType
	{
		string Name { get; }
		PCMVerbCollection GetVerbs(IPCMNavigatorStructureObject nso);
	}

	public interface IPCMUserManagement
	{
		CultureInfo GetCurrentCulture();
	}

	public interface IPCMSCLHandler
	{
		void ImportSCL(IPCMNavigatorStructureObject nso, string sclFile);
	}

	public interface ISCLImport
	{
		void Import(string sclFile, string caption, IPCMNavigatorStructureObject nso);
	}

	public class PCMOutputWindow
	{
		public PCMOutputWindow AddPane()
		{
			return this;
		}

		public void OutputText(string text)
		{
			OutputText(text, OutputIcon.Information);
		}

		public void OutputText(string text, OutputIcon icon)
		{
			Console.WriteLine("[output " + icon + "] " + text);
		}
	}

	/// <summary>
	/// A command of an object type; clicking it runs its action on the object.
	/// </summary>
	public class PCMVerb
	{
		private readonly Action<IPCMNavigatorStructureObject> action;

		public PCMVerb(string text, Action<IPCMNavigatorStructureObject> action)
		{
			Text = text;
			this.action = action;
		}

		public string Text { get; private set; }

		public void PerformClick(IPCMNavigatorStructureObject nso)
		{
			action(nso);
		}
	}

	public class PCMVerbCollection : List<PCMVerb>
	{
	}

	/// <summary>
	/// The kernel: the data location, the navigator, the tools by name, and the folder of the
	/// simulated relay that the communication server talks to.
	/// </summary>
	public class PCMKernel : IPCMKernel, IPCMNavigator
	{
		public readonly List<PCMNavigatorStructure> Structures = new List<PCMNavigatorStructure>();

		public string PCMDataLocation { get; set; }
		public string RelayFolder { get; set; }
		public bool DebugModeEnabled { get; set; }
		public IPCMNavigator Navigator { get { return this; } }
		public PCMOutputWindow OutputWindow { get; } = new PCMOutputWindow();
		public DataStructureType ActiveStructure { get; set; }

		public object GetToolDescriptorInstance(string name)
		{
			if (name == "UMS")
				return new UserManagement();
			if (name == "SCLHandler" || name == "SCLImport")
				return new SCLTool();
			return null;
		}

		public IPCMNavigatorStructure GetStructure(DataStructureType structureType)
		{
			return Structures.Find(s => s.StructureType == structureType);
		}

		public IPCMNavigatorStructure[] GetStructures()
		{
			return Structures.ToArray();
		}
	}

	public class PCMNavigatorStructure : IPCMNavigatorStructure
	{
		public readonly List<PCMNavigatorStructureObject> Objects = new List<PCMNavigatorStructureObject>();

		public PCMNavigatorStructure(DataStructureType structureType)
		{
			StructureType = structureType;
		}

		public DataStructureType StructureType { get; private set; }

		public IPCMNavigatorStructureObject GetObject(Guid guid)
		{
			return Objects.Find(o => o.GuidValue == guid);
		}

		public IPCMNavigatorStructureObject GetObject(DataStructureObject dso)
		{
			return Objects.Find(o => o.Dso == dso);
		}
	}

	public class PCMNavigatorStructureObject : IPCMNavigatorStructureObject
	{
		public IPCMKernel Kernel { get; set; }
		public string Caption { get; set; }
		public DataStructureObject Dso { get; set; }
		public IPCMObjectType PCMObjectType { get; set; }
		public Guid GuidValue { get; set; } = Guid.NewGuid();
		public DataStructureType StructureType { get; set; }
		public IPCMNavigatorStructureObject Parent { get; set; }

		public IPCMNavigatorStructureObject GetParent()
		{
			return Parent;
		}
	}

	/// <summary>
	/// An object type: its name, its verbs, and the configuration import that the wizard calls by
	/// reflection, which stores the function blocks and the mimic file on the object.
	/// </summary>
	public class PCMObjectType : IPCMObjectType
	{
		public readonly List<string> PerformedVerbs = new List<string>();

		public PCMObjectType(string name)
		{
			Name = name;
		}

		public string Name { get; private set; }

		public PCMVerbCollection GetVerbs(IPCMNavigatorStructureObject nso)
		{
			PCMVerbCollection verbs = new PCMVerbCollection();
			foreach (string text in new[] { "Import Configuration", "Export Configuration" })
				verbs.Add(new PCMVerb(text, o => PerformedVerbs.Add(text)));
			return verbs;
		}

		public void ImportConfigurationFromWizard(IPCMNavigatorStructureObject nso, string[] functionBlocks, string mimicFile)
		{
			nso.Dso.SetPropertyValue("FunctionBlocks", functionBlocks);
			nso.Dso.SetPropertyValue("MimicFile", mimicFile);
		}
	}

	public class UserManagement : IPCMUserManagement
	{
		public CultureInfo GetCurrentCulture()
		{
			return CultureInfo.CurrentUICulture;
		}
	}

	/// <summary>
	/// The SCL import tools: both read the IED type out of the SCL file into the object's SCLIedType property.
	/// </summary>
	public class SCLTool : IPCMSCLHandler, ISCLImport
	{
		public void ImportSCL(IPCMNavigatorStructureObject nso, string sclFile)
		{
			XmlDocument scl = new XmlDocument();
			scl.Load(sclFile);
			XmlElement ied = (XmlElement)scl.SelectSingleNode("//*[local-name()='IED']");
			nso.Dso.SetPropertyValue("SCLIedType", ied.GetAttribute("type"));
		}

		public void Import(string sclFile, string caption, IPCMNavigatorStructureObject nso)
		{
			ImportSCL(nso, sclFile);
		}
	}
}

namespace DRAVEVIO.PCM.Utility.Logging
{
	public enum Category
	{
		Error,
		Failure,
		ApplicationError
	}

	public class PCMToolMessage
	{
		public PCMToolMessage(string message, Category category)
		{
			Console.WriteLine("[" + category + "] " + message);
		}
	}
}

namespace DRAVEVIO.PCM.Utility.Exceptions
{
	public class PCMToolException : Exception
	{
		public PCMToolException(Exception inner) : base(inner.Message, inner)
		{
			Console.WriteLine("[exception] " + inner);
		}
	}
}
