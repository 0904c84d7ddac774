using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Common
{
	/// <summary>
	/// Error codes are bit flags. ConfigError (0x10) is combined with validation result bits, and
	/// MatchMask keeps only bits 0x11 to classify the error.
	/// </summary>
	internal enum ProgramReturnCodes
	{
		Success = 0,
		NoInputConfig,
		ConfigError = 0x10,
		ExceptionOccured = 0x11,
		MatchMask = 0x11
	}

	public interface IConfigInfo
	{
		/// <summary>
		/// There could be results crossover for ConfigError and ExceptionOccured or ConfigError and NoInputConfig. However, in those/these cases config is as it should be - there is no error, but rather useful information that manager receives. This information could be logged in Console App version.
		/// </summary>
		int ValidateConfig(out string errorMsg);
		void Use(IEnumerable<string> args = null);
	}

	/// <summary>
	/// Class to unify the console(CLI) and wpf(GUI) tool program bases.
	/// </summary>
	public abstract class ToolProgramBase
	{
		private readonly string[] m_Args;

		protected abstract string processConfigError(int conditionCode, string errorMessage);
		protected abstract IConfigInfo createConfig(string configFilePath);
		protected abstract bool configIsValid(int validationResult);

		protected ToolProgramBase(string[] args)
		{
			m_Args = args;
		}

		/// <summary>
		/// Exit codes flow through processErrorCondition, which sets Environment.ExitCode. A
		/// successful run leaves the exit code at its default.
		/// </summary>
		protected void execute()
		{
			// Process the input
            if (m_Args == null || m_Args.Length == 0 || !File.Exists(m_Args[0]))
            {
                processErrorCondition((byte)ProgramReturnCodes.NoInputConfig);
				return;
			}

			IConfigInfo config;
			// Try create config
			try
			{
				config = createConfig(m_Args[0]);
			}
			catch (Exception ex)
			{
                processErrorCondition((byte)ProgramReturnCodes.ExceptionOccured, ex.Message);
				return;
			}
			
			// Validate config and use it
			try
			{
				string errorMsg;
				int validationResult = config.ValidateConfig(out errorMsg);
				if (!configIsValid(validationResult))
				{
                    // OR-ing in the validation result keeps its detail bits in the exit code. A
                    // result with bit 0x01 set would be classified as ExceptionOccured, because it
                    // produces 0x11.
                    processErrorCondition((byte)ProgramReturnCodes.ConfigError | validationResult, errorMsg);
					return;
				}
				
				// The first argument is the config path, so only the remaining arguments are
				// passed on.
				config.Use(m_Args.Skip(1));
			}
			catch (Exception ex)
			{
                processErrorCondition((byte)ProgramReturnCodes.ExceptionOccured, ex.Message);
			}
		}

		private void processErrorCondition(int conditionCode, string errorMessage = null)
		{
            
            // For example, ConfigError | 0x04 is 0x14, and masking it gives 0x10, which is
            // ConfigError. The full value of 0x14 is still reported as the exit code.
            int retCode = conditionCode & (int)ProgramReturnCodes.MatchMask;
            string errMsg;
			switch ((ProgramReturnCodes) retCode)
			{
				case ProgramReturnCodes.NoInputConfig:
                    errMsg = "No config file passed.";
					break;
                case ProgramReturnCodes.ConfigError:
                    errMsg = string.Format("Config error. {0}", processConfigError(conditionCode, errorMessage));
					break;
				case ProgramReturnCodes.ExceptionOccured:
					errMsg = "Exception occured. " + errorMessage;
					break;
				default:
					errMsg = string.Format("Unexpected return code '{0}'.", retCode);
					break;
			}
			Console.Out.WriteLine(errMsg);
			Environment.ExitCode = conditionCode;

		}
	}
}
