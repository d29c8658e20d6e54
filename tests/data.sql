INSERT INTO User VALUES (1, '<Owner>'), (2, 'Backer');
INSERT INTO Project VALUES (1, 7, 1, 'Solar Lamp', '', '', '', '', '2027-01-31'), (2, 7, 1, 'Wind Kite', '', '', '', '', '2027-01-31'), (3, 8, 1, 'Rain Drum', '', '', '', '', '2027-01-31');
INSERT INTO ProjectReward VALUES (1, 1, 20, 'A lamp'), (2, 1, 30, 'A lamp, a stand, a charger, a spare bulb and a card signed by the team');
INSERT INTO ProjectBack VALUES (1, 1, 1, 50), (2, 1, 9, 10), (3, 1, 2, 30);
