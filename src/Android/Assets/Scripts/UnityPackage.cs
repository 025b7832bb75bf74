/*
 * File-system helpers: copying a directory tree by first recreating every subdirectory and then
 * copying every file, and deleting a tree by emptying it recursively before removing it.
 */
using UnityEngine;
using System.IO;

public class UnityPackage : MonoBehaviour
{
	void Awake()
	{
	}
	
	void CopyAllDirectories(string oldPath, string newPath) 
    {
        // Listed recursively before anything is created, so the copy is based on the source as it
        // was at this point.
        string[] directories = Directory.GetDirectories(oldPath, "*.*", SearchOption.AllDirectories);
		
		// Create the root directory
		try
		{
			Directory.CreateDirectory(newPath);
		}
		catch(System.IO.IOException iox)
		{
			// Errors are printed and copying goes on.
			System.Console.WriteLine(iox.Message);
		}
		
		// Copy All the Directory Structures
        for(int i = 0; i < directories.Length; i++)
		{
			try
			{
            	// The target is found by replacing the text of oldPath with newPath in the path
            	// string.
            	Directory.CreateDirectory(directories[i].Replace(oldPath, newPath));
			}
			catch(System.IO.IOException iox)
			{
				System.Console.WriteLine(iox.Message);
			}
		}
		
		// Copy All The Files
		string[] files = Directory.GetFiles(oldPath, "*.*", SearchOption.AllDirectories);
		for(int i = 0; i < files.Length; i++)
		{
			try
			{
	        	// Without the overwrite flag, an existing target file throws IOException, which is
	        	// caught here, so the existing file is kept.
	        	File.Copy(files[i], files[i].Replace(oldPath, newPath));
			}
			catch(System.IO.IOException iox)
			{
				System.Console.WriteLine(iox.Message);
			}
		}
    }
	
	void DeleteAllDirectories(string path)
	{
		ClearFolder(path);
		DirectoryInfo dirInfo = new DirectoryInfo(path);
  		dirInfo.Delete();
	}
	
	void ClearFolder(string path)
	{
	    DirectoryInfo dir = new DirectoryInfo(path);

	    foreach (FileInfo fi in dir.GetFiles())
	    {
	        // FileInfo.Delete fails on read-only files, so the flag is cleared first.
	        fi.IsReadOnly = false;
	        fi.Delete();
	    }

	    foreach (DirectoryInfo di in dir.GetDirectories())
	    {
	        ClearFolder(di.FullName);
	        // A non-recursive Delete needs an empty directory, hence ClearFolder before it.
	        di.Delete();
	    }
	}
}
