/*
 * Declares the contract every module fulfils: a single parameterless Load call that returns no
 * result.
 */
namespace ThermoFisher.Xcalibur.Framework.Module
{
	/// <summary>
	///     Provides a common operate interface for all modules. A module can access <see cref="IViewCoreServices" /> to use all
	///     of
	///     its common functionalities, such as ModalDialogService, MenuService, ...
	/// </summary>
	public interface IModule
	{
		void Load();
	}
}
