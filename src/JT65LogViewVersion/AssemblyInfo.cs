using System.Reflection;

[assembly: AssemblyFileVersion(JT65LogViewVersion.AssemblyInfo.AssemblyFileVersion)]
[assembly: AssemblyDescription(JT65LogViewVersion.AssemblyInfo.AssemblyDescription)]

namespace JT65LogViewVersion 
{
	internal static class AssemblyInfo
	{
		// Must be format: Major.Minor.Build.Revision
  	      internal const string AssemblyFileVersion = "2.0.3.1";
		// Description can be Alpha, Beta etc. or release
		internal const string AssemblyDescription = "Beta";
	}
}
