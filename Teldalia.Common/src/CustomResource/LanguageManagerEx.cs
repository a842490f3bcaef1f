/*
 * Reapplies resource values, such as localized texts, to a Windows Forms container from a
 * satellite resource DLL at runtime. UpdateUIResource returns if the DLL is missing and moves
 * itself onto the control's UI thread. Then, with layout suspended, it runs UpdateUI on the
 * container and on each UserControl found in the container's instance fields. UpdateUI takes the
 * culture from the DLL file name and assigns every resource entry, by reflection, to the property
 * its key names. Errors are logged, not thrown.
 */
using System;
using System.Collections;
using System.Resources;
using System.Reflection;
using System.Windows.Forms;
using System.Globalization;
using System.IO;
using Teldalia.Common;
using System.Threading;
using Teldalia.Common.Generic;

namespace Teldalia.Common.CustomResource
{
    public static class LanguageManagerEx
    {
        /// <summary>
        /// 更新窗体资源
        /// </summary>
        /// <param name="container"></param>
        public static void UpdateUIResource(ContainerControl container, string resourceDllPath)
        {
            if (!File.Exists(resourceDllPath))
                return;

            // Invoke waits for the re-entered call, which passes this check on the UI thread and
            // does the work there.
            if (container.InvokeRequired)
            {
                container.Invoke(
                    (MethodInvoker)(() => UpdateUIResource(container, resourceDllPath)));
                return;
            }

            container.SuspendLayout();
            try
            {
                //更新 控件
                UpdateUI(container, resourceDllPath);

                // 更新  容器中的用户控件  ;
                FieldInfo[] infos = container.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                // Only fields of the container's runtime type are scanned; GetFields does not
                // return private fields declared in base classes.
                foreach (FieldInfo info in infos)
                {
                    object obj = info.GetValue(container);
                    if (obj is UserControl)
                    {
                        UserControl userControl = (UserControl)obj;
                        UpdateUI(userControl, resourceDllPath);
                    }
                }
            }
            catch (Exception ex)
            {
                LogWriter.ErrorWrite("Error raised when update ui resource. the error is {0}", ex);
            }
            finally
            {
                container.ResumeLayout();
            }
        }

        private static void UpdateUI(ContainerControl container, string resourceDllPath)
        {
            try
            {
                Assembly assembly = Assembly.LoadFile(resourceDllPath);
                string name = string.Empty;
                // With a parent form, the resource base name is the simple type name, e.g.
                // Teldalia.Client.MainForm gives MainForm; otherwise the control's Name is used.
                if (container.ParentForm != null)
                {
                    name = container.GetType().FullName;
                    name = name.Substring(name.LastIndexOf(".", StringComparison.Ordinal) + 1);
                }
                else
                    name = container.Name;

                // The culture is the text after the last dot of the file name without its
                // extension: Client.zh-CN.dll gives zh-CN. A name that is not a valid culture
                // falls back to the current UI culture.
                string cultureStr = Path.GetFileNameWithoutExtension(resourceDllPath);
                cultureStr = cultureStr.Substring(cultureStr.LastIndexOf(".", StringComparison.Ordinal) + 1);

                CultureInfo culture = null;
                try
                {
                    culture = CultureInfo.CreateSpecificCulture(cultureStr);
                }
                catch
                {
                    culture = CultureInfo.CurrentUICulture;
                }

                ResourceManager resourceMan = new ResourceManager(name, assembly);
                IDictionaryEnumerator enumerator = resourceMan.GetResourceSet(culture, true, true).GetEnumerator();
                // Changes the calling thread's CurrentCulture, and the change stays in effect
                // after this method returns.
                Thread.CurrentThread.CurrentCulture = culture;
                while (enumerator.MoveNext())
                {
                    string key = (string)enumerator.Key;
                    if (key.StartsWith("$"))
                    {
                        key = key.Substring(1);
                    }
                    // The text before the first dot is the control field name and the rest is the
                    // property name; a key with no dot is skipped.
                    int i = key.IndexOf('.');
                    if (i < 0)
                        continue;
                    string controlName = key.Substring(0, i);
                    string resourceName = key.Substring(i + 1);
                    // Keys on "this" set a property of the container itself. A name with further
                    // dots, such as "Font.Size", matches no property and is skipped.
                    if (controlName == "this")
                    {
                        PropertyInfo prop = container.GetType().GetProperty(resourceName);
                        if (prop != null)
                            prop.SetValue(container, enumerator.Value, null);
                    }
                    else
                    {
                        // Other keys name a field, e.g. "okButton.Text" sets Text on the control
                        // held in the field okButton. A missing field, a null value or an unknown
                        // property is skipped, but a value of the wrong type throws and ends the
                        // whole loop through the catch below.
                        FieldInfo fieldInfo = container.GetType().GetField(controlName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                        if (fieldInfo != null)
                        {
                            object subField = fieldInfo.GetValue(container);
                            if (subField != null)
                            {
                                PropertyInfo subProp = subField.GetType().GetProperty(resourceName);
                                if (subProp != null)
                                    subProp.SetValue(subField, enumerator.Value, null);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogWriter.ErrorWrite("Error raised when update ui. the error is {0}", ex);
            }
        }
    }
}
