/*
 * Declares saving and loading of leaf-node visibility for form customization.
 */
namespace Dalsavik.Libraries.Presentation.CommonUI {
	public interface ICommonFormCustomizationLogic {
		void SaveLeafNodeVisibility();
		void LoadLeafNodeVisibility();
	}
}
