// Stores the index chosen in a list in the hidden selIndex field and posts the page back.
function selectIndex(list) {
	document.getElementById('selIndex').value = list.selectedIndex;
	list.form.submit();
	return false;
}
