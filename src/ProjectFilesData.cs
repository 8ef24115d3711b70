using System.Collections.Generic;

/// <summary>
/// The files of one project, folder or file-list conversion and where they go; filesConverted is
/// set once the conversion has run.
/// </summary>
internal sealed class ProjectFilesData
{
	public readonly List<string> files;
	public readonly string sourcePath;
	public readonly string localPath;
	/// <summary>
	/// The link path of each file, by index (null for a file list, null entries for a folder).
	/// </summary>
	public readonly List<string> linkFiles;
	public readonly bool isFolder;
	public readonly bool isGroup;
	public readonly string localizationPath;
	public readonly bool isFileList;
	public int filesConverted;

	public ProjectFilesData(List<string> files, string sourcePath, string localPath, List<string> linkFiles, bool isFolder, bool isGroup, string localizationPath, bool isFileList)
	{
		this.files = files;
		this.sourcePath = sourcePath;
		this.localPath = localPath;
		this.linkFiles = linkFiles;
		this.isFolder = isFolder;
		this.isGroup = isGroup;
		this.localizationPath = localizationPath;
		this.isFileList = isFileList;
	}
}
