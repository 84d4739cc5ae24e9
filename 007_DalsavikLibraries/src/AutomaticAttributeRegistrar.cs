using System;
using System.Reflection;

using Dalsavik.Libraries.Diagnostics;
using Dalsavik.Libraries.Translation;
namespace Dalsavik.Libraries {
	/// <summary>
	/// Base class for processing Attributes on assemblies of interest. The normal usage is to publish
	/// an abstract attribute with a constructor that will cause it to be registered when the attribute is loaded
	/// (i.e. the constructor call calls back here to register) and to instantiate the child class instance
	/// </summary>
	public abstract class AutomaticAttributeRegistrar {
		protected AutomaticAttributeRegistrar() {
		}
		protected AutomaticAttributeRegistrar(Type attrType) {
			StartRegistration(attrType);
		}
		protected void StartRegistration(Type attrType) {
			AttrType = attrType;
			// The handler is subscribed before the already-loaded assemblies are scanned, so an
			// assembly that loads during the scan is not missed. That assembly may be processed
			// twice.
			AppDomain.CurrentDomain.AssemblyLoad += CurrentDomain_AssemblyLoad;
			// Some assemblies may be loaded already. Check each of them (we will see
			// assemblies loaded later through the AssemblyLoad call above).
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies()) {
				ProcessAssembly(a);
			}
		}

		void CurrentDomain_AssemblyLoad(object sender, AssemblyLoadEventArgs args) {
			ProcessAssembly(args.LoadedAssembly);
		}
		void ProcessAssembly(Assembly asmy) {
			// reflection-only assemblies are special - we don't run code from them
			// (note a reflection-only assembly object can't be cast to an attribute type!)
			if (asmy.ReflectionOnly)
				return;

			// Here if we have an assembly we want to look into
			foreach (Attribute a in Attribute.GetCustomAttributes(asmy, AttrType))
				RegisterAttribute(asmy, a);
		}

		protected abstract void RegisterAttribute(Assembly asmy, Attribute attrObject);
		Type AttrType;
	}
}
