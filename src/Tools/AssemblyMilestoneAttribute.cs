/*
 * Reads a milestone string that an assembly declares about itself through this attribute.
 * AttributeUsage limits it to one use on an assembly, and the lookup throws if the attribute is
 * missing.
 */
using System;
using System.Reflection;

namespace Schedulr.Tools {
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple=false)]
    public sealed class AssemblyMilestoneAttribute : Attribute {
        readonly string milestone;
        public string Milestone {
            get { return milestone; }
        }

        public AssemblyMilestoneAttribute(string milestone) {
            this.milestone = milestone;
        }

        public static string GetMilestoneFromAssembly() {
            // GetCallingAssembly is the assembly of the code that called this method, not this
            // one's.
            return GetMilestoneFromAssembly(Assembly.GetCallingAssembly());
        }

        public static string GetMilestoneFromAssembly(Assembly assembly) {
            if (assembly == null) {
                throw new ArgumentNullException("assembly");
            }

            AssemblyMilestoneAttribute[] attributes = (AssemblyMilestoneAttribute[])assembly.GetCustomAttributes(typeof(AssemblyMilestoneAttribute), false);
            if (attributes.Length == 0) {
                throw new ArgumentException("The assembly does not have the AssemblyMilestoneAttribute defined:" + assembly.FullName);
            }

            // AllowMultiple is false, so index 0 is the only instance.
            return attributes[0].Milestone;
        }
    }
}
