/*
 * Delegate for setting a new image index on a tree view node.
 */
using System.Windows.Forms;

namespace UIConfigurator
{
	public delegate void ImageUpdateCallBack(TreeNode treeNode, int newImageIndex);
}
