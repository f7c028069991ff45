/*
 * Finds report form types in DLLs in the MWSTForms folder under the application root, creates one
 * instance of each, and keeps those whose company type matches the current company, with the
 * default form moved to the front. The list is built on the first request and cached. Each form
 * also has its own XML settings file in the same folder, named by GetXmlFileName. That file holds
 * Ziffer elements, each identified by a num attribute and listing Code children. The file is read
 * for ziffer numbers and their codes, and rewritten with the codes checked in a list box.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Alviro.Common;
using Alviro.Common.Controls;
using Alviro.Common.Utils;
using DataAccess;
using RENBEZAForm;
using System.Reflection;
using System.Windows.Forms;

namespace Alviro.Buchhaltung.Buchhaltung.Auswertungen
{
	internal class MwstReportFormsManager
	{
		/// <summary>
		/// Stays null until the first GetMwstReportFormsList call, so DLLs added to the folder
		/// later are not seen by this instance.
		/// </summary>
		private List<CustomListItem<RENBEZAForm.RENBEZAForm>> formsList;

		private string formsFolder;
		#region Forms to report

		public MwstReportFormsManager()
		{
			// This one folder holds both the form DLLs and their XML settings files.
			this.formsFolder = Path.Combine(AlviroFileSystemSchema.ApplicationRoot, "MWSTForms");
		}

		public List<CustomListItem<RENBEZAForm.RENBEZAForm>> GetMwstReportFormsList()
		{
			if (this.formsList == null)
			{
				this.LoadComboForms();
			}

			return this.formsList;
		}

		public void ConfigForm(RENBEZAForm.RENBEZAForm currentForm, DateTime reportDateFrom, Int32 currentPeriod, string definitivPrintingSign, Boolean isDefinitiv)
		{
			currentForm.SetReportDateFrom(reportDateFrom, currentPeriod);
			currentForm.SetDefinitivPrinting(isDefinitiv, definitivPrintingSign);
		}
		#endregion

		#region Combo Forms

		private void LoadComboForms()
		{
			this.formsList = new List<CustomListItem<RENBEZAForm.RENBEZAForm>>();
			if (!Directory.Exists(this.formsFolder))
			{
				// The folder is created so that GetFiles can run on first use; an empty folder
				// gives an empty list.
				Directory.CreateDirectory(this.formsFolder);
			}
			var formsDlls = Directory.GetFiles(this.formsFolder, "*.dll");

			foreach (var dll in formsDlls)
			{
				var assembly = Assembly.LoadFrom(dll);
				foreach (var t in assembly.GetExportedTypes())
				{
					// Matches the base form type itself as well as every class derived from it.
					if (t.IsClass && typeof(RENBEZAForm.RENBEZAForm).IsAssignableFrom(t))
					{
						this.AddForm(t);
					}
				}
			}

			// sorting formsList, default Form to be the first.

			this.SortFormsList();
		}

		private void SortFormsList()
		{
			// Swaps the first default form into index 0; only the displaced form moves. Example:
			// [A, B, D(default), C] becomes [D, B, A, C].
			for (Int32 fLoop = 0; fLoop < formsList.Count; fLoop++)
			{
				if (formsList[fLoop].Value.IsDefault)
				{
					var temp = formsList[fLoop];
					formsList[fLoop] = formsList[0];
					formsList[0] = temp;
					break;
				}
			}
		}

		private void AddForm(Type t)
		{
			// Activator.CreateInstance(Type) needs a public parameterless constructor.
			RENBEZAForm.RENBEZAForm form = (RENBEZAForm.RENBEZAForm)Activator.CreateInstance(t);
			if (form.FitsOnlyToThisCompanyType == global.CurrentCompany.CompanyType)
			{
				var displayText = form.GetFormName();

				// A null name keeps the form out of the list.
				if (displayText != null)
				{
					this.formsList.Add(new CustomListItem<RENBEZAForm.RENBEZAForm>(displayText, form));
				}
			}
		}
		#endregion

		#region XML settings file
		/// <summary>
		/// Get all ziffers numbers for this MWSTForm
		/// </summary>
		internal List<string> GetZiffers(RENBEZAForm.RENBEZAForm form)
		{
			var ziffers = new List<string>();
			XmlDocument doc = null;

			if (this.OpenZifferSettingsXml(form, out doc))
			{
				// Only the first Group element is read.
				var groupNode = doc.DocumentElement.SelectSingleNode("Group");

				foreach (XmlNode zifferNode in groupNode.SelectNodes("Ziffer"))
				{
					ziffers.Add(zifferNode.Attributes["num"].Value);
				}
			}

			return ziffers;
		}

		/// <summary>
		/// update ziffer node in XML file selected ziffer from combo, and codes from CheckedListBox control
		/// </summary>
		internal Boolean UpdateZifferCodes(RENBEZAForm.RENBEZAForm currentForm, string zifferNumber, CheckedListBox listCodes)
		{
			try
			{
				XmlDocument doc = null;

				if (this.OpenZifferSettingsXml(currentForm, out doc))
				{
					var groupNode = doc.DocumentElement.SelectSingleNode("Group");
					var zifferNode = groupNode.SelectSingleNode(string.Format("Ziffer[@num='{0}']", zifferNumber));
					// RemoveAll drops attributes as well as children, so num is added back before
					// the checked codes are appended.
					zifferNode.RemoveAll();

					zifferNode.Attributes.Append(doc.CreateAttribute("num"));
					zifferNode.Attributes["num"].Value = zifferNumber;

					for (int idx = 0; idx < listCodes.CheckedItems.Count; idx++)
					{
						string code = listCodes.CheckedItems[idx].ToString();
						// Keeps the text before the first space, e.g. "2000 Material" gives
						// "2000".
						code = code.Substring(0, code.IndexOf(" "));
						XmlNode optionalCodeNode = doc.CreateElement("Code");
						optionalCodeNode.Attributes.Append(doc.CreateAttribute("num"));
						optionalCodeNode.Attributes["num"].Value = code;
						zifferNode.AppendChild(optionalCodeNode);
					}

					// Writes back over the same file that was loaded.
					doc.Save(Path.Combine(this.formsFolder, currentForm.GetXmlFileName()));
				}
				return true;
			}
			catch (Exception ex)
			{
				Logger.LogException(ex);
				// Any failure while loading, editing or saving is logged and reported as false.
				return false;
			}
		}

		/// <summary>
		/// Get all codes of the given ziffer for this MWSTForm
		/// </summary>
		internal List<string> GetZiffers(RENBEZAForm.RENBEZAForm currentForm, string zifferNumber)
		{
			var codes = new List<string>();
			XmlDocument doc = null;

			if (this.OpenZifferSettingsXml(currentForm, out doc))
			{
				var groupNode = doc.DocumentElement.SelectSingleNode("Group");
				var zifferNode = groupNode.SelectSingleNode(string.Format("Ziffer[@num='{0}']", zifferNumber));

				// optional codes
				foreach (XmlNode codeNode in zifferNode.SelectNodes("Code"))
				{
					// Returns an empty list when the settings file does not exist.
					codes.Add(codeNode.Attributes["num"].Value);
				}
			}
			return codes;
		}

		private Boolean OpenZifferSettingsXml(RENBEZAForm.RENBEZAForm currentForm, out XmlDocument doc)
		{
			doc = null;
			string path = Path.Combine(this.formsFolder, currentForm.GetXmlFileName());
			if (File.Exists(path))
			{
				doc = new XmlDocument();
				// With no resolver, references to external resources such as DTDs are not resolved
				// while the file loads.
				doc.XmlResolver = null;
				doc.Load(path);
				return true;
			}
			return false;
		}
		#endregion
	}
}
