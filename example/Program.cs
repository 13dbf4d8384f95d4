/*
 * Example that does the host's part: it loads the target object from a text file of name=value
 * lines, opens the object type wizard on it the way the host does, and runs the dialog.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Controls;
using DRAVEVIO.PCM.Data;
using DRAVEVIO.PCM.Data.EnumTypes;
using DRAVEVIO.PCM.PCMConfigurationWizard;
using DRAVEVIO.PCM.PCMInterfaces;

namespace ObjectTypeWizard.Example
{
	public static class Program
	{
		// Lines of the object file that are not properties of the data object.
		private static readonly string[] Settings = { "Caption", "ObjectType", "StructureType", "IP", "ProtocolName", "DataLocation", "RelayFolder" };

		[STAThread]
		public static int Main(string[] args)
		{
			if (args.Length != 1)
			{
				Console.Error.WriteLine("usage: mono ObjectTypeWizardExample.exe OBJECT-FILE");
				return 2;
			}
			IPCMNavigatorStructureObject nso = LoadObject(args[0]);
			DialogResult result = Open(nso).ShowDialog();
			Console.WriteLine("Wizard closed with " + result);
			foreach (PropertySpec property in nso.Dso.GetPropertyTable("General").Properties)
			{
				object value = nso.Dso.GetPropertyValue(property.Name);
				Console.WriteLine(property.Name + " = " + (value is string[] ? string.Join(", ", (string[])value) : value));
			}
			Console.WriteLine("Verbs run: " + string.Join(", ", ((PCMObjectType)nso.PCMObjectType).PerformedVerbs));
			return 0;
		}

		/// <summary>
		/// Opens the wizard on the object as the host does: pages, the host's wizard control
		/// around the dialog's own WizardControl, then the target object.
		/// </summary>
		public static ObjectTypeWizardMain Open(IPCMNavigatorStructureObject nso)
		{
			ObjectTypeWizardMain wizard = new ObjectTypeWizardMain();
			wizard.GetWizardPages();
			wizard.SetWizardControl(new PCMConfigurationWizardControl(wizard.Controls.OfType<WizardControl>().First()));
			wizard.SetTargetObject(nso);
			return wizard;
		}

		/// <summary>
		/// Builds the object named by the file in a Structure and a System structure; in the
		/// System structure it stands under a channel object holding the ProtocolName, and its
		/// project parent holds the IP. Paths in the file are relative to the file.
		/// </summary>
		public static IPCMNavigatorStructureObject LoadObject(string file)
		{
			string folder = Path.GetDirectoryName(Path.GetFullPath(file));
			Dictionary<string, string> values = File.ReadAllLines(file).Where(l => l.Contains("=") && !l.StartsWith("#"))
				.ToDictionary(l => l.Substring(0, l.IndexOf('=')).Trim(), l => l.Substring(l.IndexOf('=') + 1).Trim());
			DataStructureType structureType = (DataStructureType)Enum.Parse(typeof(DataStructureType), values["StructureType"]);
			PCMKernel kernel = new PCMKernel
			{
				ActiveStructure = structureType,
				PCMDataLocation = Path.Combine(folder, values["DataLocation"]),
				RelayFolder = Path.Combine(folder, values["RelayFolder"])
			};
			DataStructureObject dso = new DataStructureObject();
			dso.Parents[DataStructureType.Project] = new DataStructureObject { DataStructureObjectType = DataStructureObjectType.Root };
			if (values.ContainsKey("IP"))
				dso.Parents[DataStructureType.Project].SetPropertyValue("IP", values["IP"]);
			foreach (KeyValuePair<string, string> pair in values.Where(p => !Settings.Contains(p.Key)))
				dso.SetPropertyValue(pair.Key, pair.Value);

			PCMNavigatorStructure structure = new PCMNavigatorStructure(DataStructureType.Structure);
			PCMNavigatorStructure system = new PCMNavigatorStructure(DataStructureType.System);
			PCMNavigatorStructureObject root = new PCMNavigatorStructureObject { Kernel = kernel, Caption = "System", StructureType = DataStructureType.System,
				Dso = new DataStructureObject { DataStructureObjectType = DataStructureObjectType.Root } };
			PCMNavigatorStructureObject channel = new PCMNavigatorStructureObject { Kernel = kernel, Caption = "Channel", StructureType = DataStructureType.System,
				Dso = new DataStructureObject(), Parent = root };
			if (values.ContainsKey("ProtocolName"))
				channel.Dso.SetPropertyValue("ProtocolName", values["ProtocolName"]);
			system.Objects.AddRange(new[] { root, channel });
			PCMObjectType objectType = new PCMObjectType(values["ObjectType"]);
			foreach (PCMNavigatorStructure s in new[] { structure, system })
			{
				s.Objects.Add(new PCMNavigatorStructureObject { Kernel = kernel, Caption = values["Caption"], Dso = dso, PCMObjectType = objectType,
					StructureType = s.StructureType, Parent = s == system ? channel : null });
				dso.DataStructureTypeCollection.Add(s.StructureType);
				kernel.Structures.Add(s);
			}
			return kernel.GetStructure(structureType).GetObject(dso);
		}
	}
}
