/// <summary>
/// The level grid's places: level buttons l1..l20, the y markers y1..y20 under them, and the next-page button.
/// </summary>
public enum level {
	l1, l2, l3, l4, l5, l6, l7, l8, l9, l10, l11, l12, l13, l14, l15, l16, l17, l18, l19, l20,
	y1, y2, y3, y4, y5, y6, y7, y8, y9, y10, y11, y12, y13, y14, y15, y16, y17, y18, y19, y20,
	lsonraki
}
