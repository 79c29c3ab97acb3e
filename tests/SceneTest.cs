using System.IO;
using UnityEngine;

[assembly: Xunit.CollectionBehavior ( DisableTestParallelization = true )]

/// <summary>
/// Each test gets a fresh save folder.
/// </summary>
public abstract class SceneTest
{
	protected readonly string m_folder = Application.persistentDataPath = Directory.CreateTempSubdirectory ().FullName;
}
