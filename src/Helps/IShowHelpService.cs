namespace ThermoFisher.Xcalibur.Framework.UI.Helps
{
	/// <summary>
	///     A service that provides application unified help file access.
	/// </summary>
	public interface IShowHelpService
	{
		/// <summary>
		///     Show help based on a given help topic index.
		/// </summary>
		/// <param name="topicIndex">the given help topic index.</param>
		void ShowHelpByTopic(string topicIndex);

		/// <summary>
		///     Show help file for Xcalibur.
		/// </summary>
		void ShowHelpFile();

		/// <summary>
		///     Show the QuickStart guide, a part of the Xcalibur help file.
		/// </summary>
		void ShowQuickStartGuide();

		/// <summary>
		///     Show the Getting Started guide, a part of the Xcalibur help file.
		/// </summary>
		void ShowGettingStartedGuide();

		/// <summary>
		///     Show the Acquisition and Processing guide, a part of the Xcalibur help file.
		/// </summary>
		void ShowAcqAndProcessingGuide();

		/// <summary>
		///     Show the Creating and Searching Libraries guide, a part of the Xcalibur help file.
		/// </summary>
		void ShowCreatingAndSearchingLibrariesGuide();

		/// <summary>
		///     Show the Qualitative Analysis guide, a part of the Xcalibur help file.
		/// </summary>
		void ShowQualitativeAnalysisGuide();

		/// <summary>
		///     Show the Quantitative Analysis guide, a part of the Xcalibur help file.
		/// </summary>
		void ShowQuantitativeAnalysisGuide();

        /// <summary>
        ///     Show the XReport guide, a part of the Xcalibur help file.
        /// </summary>
        void ShowXReportGuide();

        /// <summary>
        /// Show the Gateshead Instruments guide
        /// </summary>
        void ShowGatesheadInstrumentsGuide(string helpPath);

        /// <summary>
        /// Show the Gateshead Consumables Catalog guide
        /// </summary>
        void ShowGatesheadConsumablesGuide(string helpPath);
    }
}
