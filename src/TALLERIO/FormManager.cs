using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace TALLERIO
{
    public class FormManager
    {
        // Dictionary to store all loaded forms with their keys
        public static Dictionary<string, Form> loadedForms = new Dictionary<string, Form>();
        
        // List to track form load order (most recent last)
        public static List<Form> formLoadOrder = new List<Form>();
        
        // Add a form to the manager with a unique key
        public static void AddForm(string key, Form form)
        {
            // A duplicate key is ignored and the form passed with it is not tracked.
            if (!loadedForms.ContainsKey(key))
            {
                loadedForms[key] = form;
                formLoadOrder.Add(form);
                Console.WriteLine("Added form: " + key);
            }
        }
        
        // Clear all forms from the manager
        public static void ClearAllForms()
        {
            loadedForms.Clear();
            formLoadOrder.Clear();
        }
        
        // Remove a form from the manager
        public static void RemoveForm(string key)
        {
            if (loadedForms.ContainsKey(key))
            {
                Form form = loadedForms[key];
                formLoadOrder.Remove(form);
                loadedForms.Remove(key);
                Console.WriteLine("Removed form: " + key);
            }
        }
        
        // Bring a form to the front and move it to the end of the load order
        public static void BringToFront(string key)
        {
            if (loadedForms.ContainsKey(key))
            {
                Form form = loadedForms[key];
                form.BringToFront();
                // Removing then adding moves the form to the end, so the next cascade places it
                // last.
                formLoadOrder.Remove(form);
                formLoadOrder.Add(form);
                Console.WriteLine("Brought to front: " + key);
            }
        }
        
        // Update form positions based on load order
        public static void UpdateFormPositions(int offsetX = 28, int offsetY = 28)
        {
            // Any exception inside the loop, such as touching a disposed form, stops the cascade
            // part way and is swallowed, so later forms keep their old positions.
            try
            {
                for (int i = 0; i < formLoadOrder.Count; i++)
                {
                    Form form = formLoadOrder[i];
                    // Forms step diagonally by their index in load order; with the default 28, the
                    // third form (i = 2) lands at (56, 56) and the first at (0, 0).
                    form.Location = new Point(i * offsetX, i * offsetY);
                    // Bringing each form forward in order leaves the most recently loaded form on
                    // top.
                    form.BringToFront();
                }
                Console.WriteLine("Updated form positions");
            }
            catch
            {
                // Ignore any errors that might occur
            }
        }
    }
}
