using System;
using MODELENGLib;

namespace PelnoNix
{
	/// <summary>
	/// An open modeling-engine model as the toolbox lists it: its file and what kind of model it is.
	/// </summary>
	public class ModelFile
	{
		public enum ModelFileType
		{
			VisioORMSourceModel,
			VisioERSourceModel,
			VisioDatabaseModelDiagram
		}

		private string filePath;
		private ModelFileType fileType;

		public ModelFile(IVMEModel model)
		{
			filePath = model.Filename;
			switch (model.ModelKind)
			{
				case VMEModelKind.vmeMKORM:
					fileType = ModelFileType.VisioORMSourceModel;
					break;
				case VMEModelKind.vmeMKEntityRelationship:
					fileType = ModelFileType.VisioERSourceModel;
					break;
				default:
					fileType = ModelFileType.VisioDatabaseModelDiagram;
					break;
			}
		}

		public string FilePath
		{
			get { return filePath; }
		}

		public ModelFileType FileType
		{
			get { return fileType; }
		}

		public override string ToString()
		{
			return filePath;
		}
	}
}
