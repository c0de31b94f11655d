/*
 * Xcode source tree bases: absolute, group, or build-setting roots.
 */
using UnityEngine;

namespace UnityEditor.XCodeEditor
{
	public enum TreeEnum {
		ABSOLUTE,
		GROUP,
		BUILT_PRODUCTS_DIR,
		DEVELOPER_DIR,
		SDKROOT,
		SOURCE_ROOT
	}
}
