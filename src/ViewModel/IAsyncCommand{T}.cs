using System.Threading.Tasks;
using System.Windows.Input;

namespace ThermoFisher.Xcalibur.Framework.UI.ViewModel
{
	/// <summary>
	///     Represents a command that can be executed asynchronously
	/// </summary>
	public interface IAsyncCommand<T> : ICommand
	{
		/// <summary>
		///     See ICommand.Execute
		/// </summary>
		Task ExecuteAsync(T parameter);

		/// <summary>
		///     See ICommand.CanExecute()
		/// </summary>
		bool CanExecute(T parameter);
	}
}
