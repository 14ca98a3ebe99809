/*
 * Lets the runtime load referenced assemblies that are embedded as byte arrays in the project
 * resources when normal loading fails; creating one instance installs the handler.
 */
using System;
using System.Linq;
using System.Resources;
using System.Reflection;


namespace SBWC2
{
	class Embed
	{
		public Embed()
		{
			AppDomain.CurrentDomain.AssemblyResolve += (sender, args) =>
			{
				// The name 'AForge.Video, Culture=neutral' becomes 'AForge_Video', the resource
				// name looked up below.
				string resourceName = args.Name.Contains(",") ? args.Name.Substring(0, args.Name.IndexOf(',')) : args.Name.Replace(".dll", "");
				resourceName = resourceName.Replace(".", "_");

				if (resourceName.EndsWith("_resources"))
					return null;

				var rm = new ResourceManager(this.GetType().Namespace + ".Properties.Resources", Assembly.GetExecutingAssembly());

				// A name that is not embedded is left to the runtime as well.
				byte[] assembly = (byte[])rm.GetObject(resourceName);
				return assembly != null ? Assembly.Load(assembly) : null;
			};
		}
	}
}
