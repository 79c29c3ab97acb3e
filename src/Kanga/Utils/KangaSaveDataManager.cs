/*
 * Adds nothing to SaveDataManager, so it wakes with only the default bucket.
 */
using Core.Utils;

namespace Kanga.Utils
{
	public class KangaSaveDataManager : SaveDataManager
	{
	}
}
