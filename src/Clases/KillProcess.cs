/*
 * Finds and ends running processes named EXCEL. GetExcellProcesses records the ids present at call
 * time in myExcelHashtable, and KillMyExcelProcess later kills every EXCEL process whose id is not
 * recorded. The snapshot must therefore be taken before the process to be ended is started;
 * calling KillMyExcelProcess first fails because the table is still null.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Diagnostics;
using System.Windows.Forms;

namespace Integrador_CYTATOR_a_Nominas.Clases
{
    class KillProcess
    {
        public static Hashtable myExcelHashtable;
        [DllImport("user32")]
        public static extern int GetWindowThreadProcessId(int hwnd, ref int lpdwProcessId);

        /// <summary>
        /// Kills only the EXCEL process whose id equals ExcelID; if none matches, nothing happens.
        /// </summary>
        public static void KillMyExcelProcess2(int ExcelID)
        {
            try
            {
                Process[] P = System.Diagnostics.Process.GetProcessesByName("EXCEL");
                foreach (System.Diagnostics.Process process in P)
                {
                    if (process.Id == ExcelID)
                        process.Kill();
                }
                P = null;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
            }
        }

        public static void GetExcellProcesses()
        {
            try
            {
                Process[] P = System.Diagnostics.Process.GetProcessesByName("EXCEL");
                // A new table replaces any earlier snapshot; only its keys are read, and the
                // values are just running indexes.
                myExcelHashtable = new Hashtable();
                int i = 0;
                foreach (Process process in P)
                {
                    myExcelHashtable.Add(process.Id, i);
                    i++;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
            }
        }

        public static void KillMyExcelProcess()
         {
            try
            {
                Process[] P = System.Diagnostics.Process.GetProcessesByName("EXCEL");
                foreach (System.Diagnostics.Process process in P)
                {
                    if (!myExcelHashtable.ContainsKey(process.Id))
                        process.Kill();
                }
                P = null;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
            }
        }
    }
}
