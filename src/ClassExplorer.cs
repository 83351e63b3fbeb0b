/*
 * Builds a reference listing of one named type's public fields, properties, events and methods as
 * child nodes under a tree node. Everything is resolved by reflection against the entry assembly,
 * including the description attribute class, whose Description getter is invoked by name. When
 * that attribute class is found, fields, events and methods without it are left out, while
 * properties are always listed. The descriptions become node tool tips. The one caller shown runs
 * it when a top-level node expands.
 */
using System;
using System.Windows.Forms;
using System.Reflection;

namespace RulesTab2
{
    /// <summary>
    /// Explore a .NET type and report its public properties, methods, and fields
    /// to a TreeView.  Also reports descriptions using the Fiddler CodeDescription attribute.
    /// </summary>
    public class ClassExplorer
    {
        /// <summary>
        /// CalcTreeView - produce a table of properties, methods, and events based on reflection
        /// of the target type -- connects descriptions to type information.
        /// </summary>
        /// <param name="oClassRoot">TreeNode representing the root object for which a view should be constructed</param>
        /// <param name="sClassName">Friendly name, E.g. "CONFIG", passed to Type.GetType() to resolve to a Type</param>
        public static void CalcTreeView(TreeNode oClassRoot, string sClassName)
        {
            // Clearing first removes the designer's "Placeholder" child that makes the node
            // expandable, and it keeps repeated expansions from adding a second copy of the
            // members.
            oClassRoot.Nodes.Clear();
            Assembly assem = Assembly.GetEntryAssembly();
            Type oDescType = assem.GetType("Fiddler.CodeDescription");
            // Passing false makes GetType return null instead of throwing, so a missing name
            // reaches the message below; names are looked up only in the entry assembly, e.g.
            // "Fiddler.CONFIG".
            Type tRef = assem.GetType(sClassName, false);
            if (tRef == null)
            {
                MessageBox.Show("Type " + sClassName + " not found.  Are you running the latest version of Fiddler?", "Type Missing");
                return;
            }
            // One description variable serves all four loops, and each loop overwrites it only
            // when the description attribute class was found.
            String sDescription = null;
            // Fields
            FieldInfo[] fields = tRef.GetFields();
            foreach (FieldInfo fi in fields)
            {
                TreeNode ofi = new TreeNode(fi.Name + ":" + fi.FieldType.ToString());
                ofi.ForeColor = System.Drawing.Color.Green;
                if (oDescType != null)
                {
                    Attribute[] oAttrs = Attribute.GetCustomAttributes(fi, oDescType, false);
                    // A field without the description attribute gets no node at all.
                    if (oAttrs.Length == 0) continue;
                    // Only the first matching attribute is read; if its class has no public
                    // Description getter, InvokeMember throws and the exception leaves this
                    // method.
                    sDescription = (string)(oAttrs[0].GetType().InvokeMember("get_Description", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, Type.DefaultBinder, oAttrs[0], null));
                }
                ofi.ToolTipText = sDescription;
                oClassRoot.Nodes.Add(ofi);
            }

            // Properties
            PropertyInfo[] props = tRef.GetProperties();
            foreach (PropertyInfo pi in props)
            {
                TreeNode opi = new TreeNode(pi.Name + ":" + pi.PropertyType.ToString());
                opi.ForeColor = System.Drawing.Color.Blue;
                if (oDescType != null)
                {
                    Attribute oAttr = Attribute.GetCustomAttribute(pi, oDescType);
                    // Unlike fields, events and methods, a property without the attribute is still
                    // listed, with an empty tool tip.
                    if (oAttr == null)
                    {
                        sDescription = string.Empty;
                    }
                    else sDescription = (string)(oAttr.GetType().InvokeMember("get_Description", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, Type.DefaultBinder, oAttr, null));
                }
                opi.ToolTipText = sDescription;
                oClassRoot.Nodes.Add(opi);
            }

            // Events
            EventInfo[] evts = tRef.GetEvents();
            foreach (EventInfo ei in evts)
            {
                if (oDescType != null)
                {
                    Attribute oAttr = Attribute.GetCustomAttribute(ei, oDescType);
                    // Events without the attribute are skipped, and their nodes show only the
                    // event name, not its type.
                    if (oAttr == null) continue;
                    sDescription = (string)(oAttr.GetType().InvokeMember("get_Description", System.Reflection.BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, Type.DefaultBinder, oAttr, null));
                }
                TreeNode oei = new TreeNode(ei.Name);
                oei.ToolTipText = sDescription;
                oei.ForeColor = System.Drawing.Color.Purple;
                oClassRoot.Nodes.Add(oei);
            }

            // Methods
            MethodInfo[] meths = tRef.GetMethods();
            foreach (MethodInfo mi in meths)
            {
                if (oDescType != null)
                {
                    Attribute oAttr = Attribute.GetCustomAttribute(mi, oDescType);
                    // Methods without the attribute are skipped before the name filter below is
                    // checked.
                    if (oAttr == null) continue;
                    sDescription = (string)(oAttr.GetType().InvokeMember("get_Description", System.Reflection.BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, Type.DefaultBinder, oAttr, null));
                }
                // GetMethods also returns property accessors, so names starting with get_ or set_
                // are filtered out to avoid listing properties twice.
                if ((true == mi.IsPublic) && (!mi.Name.StartsWith("get_")) && (!mi.Name.StartsWith("set_")))
                {
                    string sMethodName = mi.Name;
                    ParameterInfo[] paramInfo = mi.GetParameters();
                    sMethodName += "(";
                    foreach (ParameterInfo param in paramInfo)
                    {
                        // Each parameter name is followed by a space, so a method Foo(int a,
                        // string b) appears as "Foo(a b )" with no parameter types.
                        sMethodName += param.Name + " ";
                    }
                    sMethodName += ")";
                    // Method nodes keep the default colour, which sets them apart from green
                    // fields, blue properties and purple events.
                    TreeNode omi = new TreeNode(sMethodName);
                    omi.ToolTipText = sDescription;
                    oClassRoot.Nodes.Add(omi);
                } // If public method
            } // Found method
        } // CalcTreeview
    }
} // ns
