/*
 * A ClientBase subclass that takes a root folder, converters, a file name prefix, a page extension
 * and a resource provider at construction and always reports itself as readable. It overrides the
 * base lifecycle hooks for defaults, validation and processing. It also declares private template,
 * subscription and event-handler methods for dialog cancel, hosting, check-result and execution
 * events.
 */
using System;
using System.Collections.Generic;
using BookPages;
using Conversion2;
using DialogOptions;
using Platform.Abstractions;
using Templates;

namespace App.Serialization2
{
   internal class PropertyContract : ClientBase
   {
      #region Private Fields

      /// <summary>
      /// Three static sections built from 10, 80 and 10, which add up to 100. Being static, they
      /// are shared by every instance.
      /// </summary>
      private static readonly BookSection _leadingSection = new BookSection(10d);
      private static readonly BookSection _bodySection = new BookSection(80d);
      private static readonly BookSection _trailingSection = new BookSection(10d);

      /// <summary>
      /// Unlike the readonly fields, these two can be reassigned after construction.
      /// </summary>
      private TemplateBase _template;
      private IExecutableTask _task;
      private readonly string _rootFolder;
      private readonly IEnumerable<ConverterBase> _converters;
      private readonly string _fileNamePrefix;
      private readonly ConverterBase _fileConvertable;
      private readonly string _pageExt;
      private readonly List<String> _menusToExclude;
      private readonly ResourceProviderBase _resourceProvider;

      #endregion

      #region Public Properties

      public String DeclaringTypeName { get; }

      public String ValueTypeName { get; }

      #endregion

      #region Protected Properties

      /// <summary>
      /// This is true for every instance, whatever its state.
      /// </summary>
      protected override bool IsReadable => true;

      #endregion

      #region Constructors

      /// <summary>
      /// Arguments are stored as given, with no null checks. The converters sequence is kept by
      /// reference, not copied.
      /// </summary>
      public PropertyContract(String rootFolder, IEnumerable<ConverterBase> converters,
         String fileNamePrefix, String pageExt, ResourceProviderBase resourceProvider)
      {
         this._rootFolder = rootFolder;
         this._converters = converters;
         this._fileNamePrefix = fileNamePrefix;
         this._pageExt = pageExt;
         this._resourceProvider = resourceProvider;
      }

      #endregion

      #region Protected Methods

      protected override void ApplyDefaults()
      {
      }

      protected override void Validate()
      {
      }

      protected override void Process()
      {
      }

      #endregion

      #region Private Methods

      private void ApplyTemplate(TemplateBase template)
      {
      }

      private void Subscribe()
      {
      }

      private void Unsubscribe()
      {
      }

      private void OnCancelRequested(object sender, DialogMessaging.CancelRequestedArgs e)
      {
      }

      private void OnHostingError(object sender, Hosting3.ErrorArgs e)
      {
      }

      private void OnCheckResult(object sender, ErrorMessaging.CheckResultEventArgs e)
      {
      }

      private void OnExecutionError(object sender, Execution2.ErrorArgs e)
      {
      }

      #endregion
   }
}
