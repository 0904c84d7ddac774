/*
 * Carries a project path as event data. The value is set only by the constructor, and the private
 * setter leaves handlers able only to read it.
 */
namespace ProjectPathEvents {
   using System;


   internal class ProjectPathEventArgs : EventArgs
   {
      public ProjectPathEventArgs(string projectPath)
      {
         ProjectPath = projectPath;
      }
      private string projectPath;

      public string ProjectPath
      {
         get
         {
            return projectPath; 
         }
         private set
         {
            projectPath = value;
         }
      }
   }
}
