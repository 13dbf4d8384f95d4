/*
 * Stand-in for the host's communication server and the relay behind it. The relay is a folder,
 * named by the kernel's RelayFolder setting: its parameters are the name=value lines of
 * parameters.txt, and its files are the files named by their number. Jobs run on the caller's
 * thread: progress goes to the status handler, and the end goes once to the ready handler.
 */
using System;
using System.Collections.Generic;
using System.IO;
using DRAVEVIO.PCM.PCMInterfaces;
using DRAVEVIO.PCM.PCMInterfaces.Communication;

namespace DRAVEVIO.PCM.PCMInterfaces.Communication
{
	public enum ParameterJobStatus
	{
		Started,
		Finished,
		Done
	}

	public enum FileJobStatus
	{
		JobInProgress,
		JobOK,
		Finished,
		Failed
	}

	public enum ParameterJobControl
	{
		ReturnWhenFailed
	}

	public enum FileType
	{
		UploadConfiguration
	}

	public delegate void PCMParameterJobReadyEvent(ParameterJobStatus status, PCMParameterDescription[] description);
	public delegate void PCMParameterJobStatusEvent(ParameterJobStatus status, PCMParameterDescription[] description, int count, int totalCount);
	public delegate void PCMFileJobReadyEvent(FileJobStatus status, PCMFileDescription description);
	public delegate void PCMFileJobStatusEvent(FileJobStatus status);

	public class PCMParameterDescription
	{
		public PCMParameterDescription(string name)
		{
			Name = name;
		}

		public string Name { get; private set; }
		public object Value { get; set; }
	}

	public class PCMFileDescription
	{
		public PCMFileDescription(FileType fileType, string fileNumber)
		{
			FileType = fileType;
			FileNumber = fileNumber;
		}

		public FileType FileType { get; private set; }
		public string FileNumber { get; private set; }
		public byte[] Bytes { get; set; }

		public void Save(string path)
		{
			File.WriteAllBytes(path, Bytes);
		}
	}
}

namespace DRAVEVIO.PCM.Communication
{
	public class PCMCommunicationWrapper
	{
		private string relayFolder;

		public int RetryCount { get; set; }
		public int RetryDelay { get; set; }
		public PCMParameterJobReadyEvent PCMParameterJobReadyEventHandler { get; set; }
		public PCMParameterJobStatusEvent PCMParameterJobStatusEventHandler { get; set; }
		public PCMFileJobReadyEvent PCMFileJobReadyEventHandler { get; set; }
		public PCMFileJobStatusEvent PCMFileJobStatusEventHandler { get; set; }

		public void BeginSession(IPCMNavigatorStructureObject nso, string server, string client, string password)
		{
			relayFolder = ((PCMKernel)nso.Kernel).RelayFolder;
		}

		public void EndSession()
		{
			relayFolder = null;
		}

		public void StartParameterReadJob(PCMParameterDescription[] parameters, ParameterJobControl control)
		{
			Dictionary<string, string> values = new Dictionary<string, string>();
			foreach (string line in File.ReadAllLines(Path.Combine(relayFolder, "parameters.txt")))
				if (line.Contains("="))
					values[line.Substring(0, line.IndexOf('=')).Trim()] = line.Substring(line.IndexOf('=') + 1);
			for (int i = 0; i < parameters.Length; i++)
			{
				string value;
				if (!values.TryGetValue(parameters[i].Name, out value))
				{
					PCMParameterJobReadyEventHandler(ParameterJobStatus.Started, parameters);
					return;
				}
				parameters[i].Value = value;
				if (PCMParameterJobStatusEventHandler != null)
					PCMParameterJobStatusEventHandler(ParameterJobStatus.Started, parameters, i + 1, parameters.Length);
			}
			PCMParameterJobReadyEventHandler(ParameterJobStatus.Finished, parameters);
		}

		public void StartFileReadJob(PCMFileDescription file, int offset)
		{
			string path = Path.Combine(relayFolder, file.FileNumber);
			if (!File.Exists(path))
			{
				PCMFileJobReadyEventHandler(FileJobStatus.Failed, file);
				return;
			}
			file.Bytes = File.ReadAllBytes(path);
			for (int sent = 0; sent < file.Bytes.Length; sent += 64)
				if (PCMFileJobStatusEventHandler != null)
					PCMFileJobStatusEventHandler(FileJobStatus.JobInProgress);
			PCMFileJobReadyEventHandler(FileJobStatus.Finished, file);
		}
	}
}
