/*
 * Registry of FtpServerConnectionInfo entries: list them all, register one, or remove one.
 */
using System.Collections.Generic;
using FtpConfiguration;

namespace Registry;

internal interface IInfoRegistry
{
	IEnumerable<FtpServerConnectionInfo> GetAll();

	void Register(FtpServerConnectionInfo p0);

	void Remove(FtpServerConnectionInfo info);
}
